using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebDeliveryRestrictions
{
    /// <summary>
    /// Answer with an organization's delivery restrictions; OrganizationSettings must always be
    /// present.
    /// </summary>
    [DataContract]
    public class GetDeliveryRestrictionsResponse
    {
        /// <summary>
        /// Response с информацией об ограниченях доставки
        /// </summary>
        /// <param name="deliveryZoneType">Тип доставки по умолчанию - пока додумались только о курьерской</param>
        /// <param name="enabled">Включён ли GeolocationService организации</param>
        /// <param name="organizationSettings">Описание форм зон доставки платной доставки</param>
        public GetDeliveryRestrictionsResponse(
            string deliveryZoneType,
            bool enabled,
            Settings organizationSettings)
        {
            // DeliveryZoneType is optional and may be null, unlike OrganizationSettings.
            DeliveryZoneType = deliveryZoneType;
            Enabled = enabled;
            // Null settings are rejected here so that a response never lacks its required member.
            OrganizationSettings = organizationSettings ?? throw new ArgumentNullException(nameof(organizationSettings));
        }


        /// <summary>
        /// Тип доставки по умолчанию - пока додумались только о курьерской
        /// </summary>
        [DataMember(IsRequired = false)]
        public string DeliveryZoneType { get; }

        /// <summary>
        /// Включён ли GeolocationService организации
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool Enabled { get; }

        /// <summary>
        /// Описание форм зон доставки платной доставки
        /// </summary>
        [DataMember(IsRequired = true)]
        public Settings OrganizationSettings { get; }
    }
}
