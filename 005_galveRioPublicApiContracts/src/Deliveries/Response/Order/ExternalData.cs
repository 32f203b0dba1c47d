/*
 * Immutable key/value pair carried in an order's ExternalData array; both parts are required data
 * members.
 */
using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    [DataContract]
    public sealed class ExternalData
    {
        public ExternalData(string key, string value)
        {
            // A null key or value throws ArgumentNullException; empty strings are accepted.
            Key = key ?? throw new ArgumentNullException(nameof(key));
            Value = value ?? throw new ArgumentNullException(nameof(value));
        }

        [DataMember(IsRequired = true)]
        public string Key { get; }

        [DataMember(IsRequired = true)]
        public string Value { get; }
    }
}
