using System;
using System.Runtime.Serialization;

namespace galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebDeliveryRestrictions
{
    /// <summary>
    /// Settings of one organization: its delivery service plus separate delivery and pickup
    /// terminal group settings.
    /// </summary>
    [DataContract]
    public class Settings
    {
        /// <summary>
        /// Настройки отдельной организации
        /// </summary>
        /// <param name="organizationId">ID организации</param>
        /// <param name="deliveryService">Данные службы доставки</param>
        /// <param name="delivery">Описание форм зон доставки платной доставки</param>
        /// <param name="pickup">Описание форм зон доставки самовывоза</param>
        public Settings(
            Guid organizationId,
            DeliveryService deliveryService,
            OrganizationTgDeliverySettings delivery,
            OrganizationTgSettings pickup)
        {
            // Delivery and Pickup are marked required but are not checked for null here, so a null
            // value is accepted.
            OrganizationId = organizationId;
            DeliveryService = deliveryService;
            Delivery = delivery;
            Pickup = pickup;
        }

        /// <summary>
        /// ID организация
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }

        /// <summary>
        /// Данные службы доставки
        /// </summary>
        [DataMember(IsRequired = false)]
        public DeliveryService DeliveryService { get; }

        /// <summary>
        /// Описание форм зон доставки платной доставки
        /// </summary>
        [DataMember(IsRequired = true)]
        public OrganizationTgDeliverySettings Delivery { get; }

        /// <summary>
        /// Описание форм зон доставки самовывоза
        /// </summary>
        [DataMember(IsRequired = true)]
        public OrganizationTgSettings Pickup { get; }
    }
}
