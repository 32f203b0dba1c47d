/*
 * Abstract base for the offers in GetEcsDeliveryOptionsResponse; it holds only the required
 * service id, set by the protected constructor, and the attributes pair each of its two subclasses
 * with a label under "type".
 */
using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.EmployeesService.Contracts.FrontPlugin
{
    [DataContract]
    [KnownDerivedType(typeof(YandexDeliveryOffer), "Yandex", "type")]
    [KnownDerivedType(typeof(OneSyncDeliveryOffer), "OneSync", "type")]
    public abstract class DeliveryOffer
    {
        protected DeliveryOffer(Guid serviceId)
        {
            ServiceId = serviceId;
        }

        [DataMember(IsRequired = true)]
        public Guid ServiceId { get; }
    }
}
