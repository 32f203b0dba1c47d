/*
 * Represents a one-time customer, a Customer subtype that carries only a name, and the constructor
 * requires that name to be non-null.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    [DataContract]
    public class AnonymousCustomer : Customer
    {
        public AnonymousCustomer(string name)
        {
            Name = name ?? throw new ArgumentNullException(nameof(name));
        }

        [DataMember(IsRequired = true)]
        public string Name { get; }
    }
}
