/*
 * One order type as carried in OrderTypesResponse wrappers: identity, name, service kind and
 * flags, all fixed at construction except ExternalRevision.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.OrderTypes
{
    [DataContract]
    public class OrderType
    {
        public OrderType(Guid id, string name, OrderServiceType orderServiceType, bool isDeleted, long? externalRevision, bool? isDefault)
        {
            Id = id;
            // Name is the only argument checked. A null name throws, while the nullable revision
            // and default flag are accepted as null.
            Name = name ?? throw new ArgumentNullException(nameof(name));
            IsDeleted = isDeleted;
            ExternalRevision = externalRevision;
            OrderServiceType = orderServiceType;
            IsDefault = isDefault;
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; }
        [DataMember(IsRequired = true)]
        public string Name { get; }
        [DataMember(IsRequired = true)]
        public OrderServiceType OrderServiceType { get; }
        [DataMember(IsRequired = false)]
        public bool IsDeleted { get; }
        /// <summary>
        /// Unlike the other members, this one has a public setter, so the revision can be changed
        /// after the object is built.
        /// </summary>
        [DataMember(IsRequired = false)]
        public long? ExternalRevision { get; set; }
        [DataMember(IsRequired = false)]
        public bool? IsDefault { get; }
    }
}
