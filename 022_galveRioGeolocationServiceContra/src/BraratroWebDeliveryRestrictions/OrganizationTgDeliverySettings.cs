using System;
using System.Runtime.Serialization;

namespace galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebDeliveryRestrictions
{
    /// <summary>
    /// Delivery settings of one terminal group; one organization may have delivery for one group
    /// and pickup for another.
    /// </summary>
    [DataContract]
    public class
        OrganizationTgDeliverySettings //внутри одной организации может быть как доставка, так и самовывоз для 2х групп терминалов
    {
        /// <summary>
        /// Настройки группы терминаов для доставки
        /// </summary>
        /// <param name="enabled">Признак, включено ли расчета зон для доставки</param>
        /// <param name="terminalGroupId">ID группы терминалов</param>
        /// <param name="defaultDeliveryDuration">
        /// Длительность доставки - предполагаемый интервал времени от получения заказа до закрытия его в braratro
        /// </param>
        /// <param name="zoneSettings">Правила зон доставки</param>
        public OrganizationTgDeliverySettings(
            bool enabled,
            Guid? terminalGroupId,
            int? defaultDeliveryDuration,
            DeliveryZoneSettings[] zoneSettings)
        {
            // All values are stored unchecked; a null TerminalGroupId or ZoneSettings is accepted.
            Enabled = enabled;
            TerminalGroupId = terminalGroupId;
            DefaultDeliveryDuration = defaultDeliveryDuration;
            ZoneSettings = zoneSettings;
        }

        /// <summary>
        /// Признак, включено ли расчета зон для доставки
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool Enabled { get; }

        /// <summary>
        /// ID группы терминалов
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid? TerminalGroupId { get; }

        /// <summary>
        /// Длительность доставки - предполагаемый интервал времени от получения заказа до закрытия его в braratro
        /// </summary>
        [DataMember(IsRequired = false)]
        public int? DefaultDeliveryDuration { get; }

        /// <summary>
        /// Rules of the delivery zones of this group; may be null, and the member is optional.
        /// </summary>
        [DataMember(IsRequired = false)]
        public DeliveryZoneSettings[] ZoneSettings { get; }
    }
}
