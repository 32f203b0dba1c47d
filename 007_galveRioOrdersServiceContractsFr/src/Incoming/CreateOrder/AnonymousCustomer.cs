/*
 * Customer subtype that carries only a required name.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    [DataContract]
    public class AnonymousCustomer : Customer
    {
        public AnonymousCustomer(string name)
        {
            // A null name throws, but an empty string is accepted.
            Name = name ?? throw new ArgumentNullException(nameof(name));
        }

        [DataMember(IsRequired = true)]
        public string Name { get; }
    }
}
