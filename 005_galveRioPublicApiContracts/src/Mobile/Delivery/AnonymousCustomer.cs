/*
 * Represents a customer known only by a name, as a data-contract subtype of Customer. The
 * constructor rejects a null name with ArgumentNullException, but an empty string passes.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Mobile.Delivery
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
