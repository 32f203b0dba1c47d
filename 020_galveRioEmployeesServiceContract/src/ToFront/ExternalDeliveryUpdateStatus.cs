/*
 * Abstract base holding a delivery id; only subclasses can build it, and the KnownDerivedType
 * attribute names YandexClaimUpdateStatus with the strings Yandex and type.
 */
using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.EmployeesService.Contracts.Front.ToFront
{
    [DataContract]
    [KnownDerivedType(typeof(YandexClaimUpdateStatus), "Yandex", "type")]
    public abstract class ExternalDeliveryUpdateStatus
    {
        protected ExternalDeliveryUpdateStatus(Guid deliveryId)
        {
            DeliveryId = deliveryId;
        }

        [DataMember(IsRequired = true)]
        public Guid DeliveryId { get; }
    }
}
