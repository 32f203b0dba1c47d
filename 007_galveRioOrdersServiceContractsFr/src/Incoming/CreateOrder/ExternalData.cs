/*
 * Immutable key-value pair attached to an order, with a flag that marks whether the pair is
 * public.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    [DataContract]
    public sealed class ExternalData
    {
        public ExternalData(string key, string value, bool isPublic)
        {
            // The key and value must be non-null, but empty strings pass. IsPublic is a bool and
            // needs no check.
            Key = key ?? throw new ArgumentNullException(nameof(key));
            Value = value ?? throw new ArgumentNullException(nameof(value));
            IsPublic = isPublic;
        }

        [DataMember(IsRequired = true)]
        public string Key { get; }

        [DataMember(IsRequired = true)]
        public string Value { get; }

        [DataMember(IsRequired = true)]
        public bool IsPublic { get; }
    }
}
