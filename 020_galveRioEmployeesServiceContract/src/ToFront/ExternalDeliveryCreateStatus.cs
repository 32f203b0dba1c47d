/*
 * Abstract base holding a delivery id; only subclasses can build it, and the KnownDerivedType
 * attribute names YandexClaimCreateStatus with the strings Yandex and type.
 */
using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.EmployeesService.Contracts.Front.ToFront
{
    [DataContract]
    [KnownDerivedType(typeof(YandexClaimCreateStatus), "Yandex", "type")]
    public abstract class ExternalDeliveryCreateStatus
    {
        protected ExternalDeliveryCreateStatus(Guid deliveryId)
        {
            DeliveryId = deliveryId;
        }

        [DataMember(IsRequired = true)]
        public Guid DeliveryId { get; }
    }
}
