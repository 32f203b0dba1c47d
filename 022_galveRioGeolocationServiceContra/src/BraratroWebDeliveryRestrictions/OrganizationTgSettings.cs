using System;
using System.Runtime.Serialization;

namespace galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebDeliveryRestrictions
{
    /// <summary>
    /// Settings of one terminal group for pickup or delivery, holding a single ZoneSettings rather
    /// than an array.
    /// </summary>
    public class
        OrganizationTgSettings //внутри одной организации может быть как доставка, так и самовывоз для 2х групп терминалов
    {
        /// <summary>
        /// Настройка группы терминалов (для доставки / самовывоза)
        /// </summary>
        /// <param name="enabled">Включен ли расчет зоны для данной группы терминалов</param>
        /// <param name="terminalGroupId">ID группы терминалов</param>
        /// <param name="zoneSettings">Правила зон доставки</param>
        public OrganizationTgSettings(
            bool enabled,
            Guid? terminalGroupId,
            ZoneSettings zoneSettings)
        {
            // No argument is checked; TerminalGroupId and ZoneSettings may be null.
            Enabled = enabled;
            TerminalGroupId = terminalGroupId;
            ZoneSettings = zoneSettings;
        }

        /// <summary>
        /// Включен ли расчет зоны для данной группы терминалов
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool Enabled { get; }

        /// <summary>
        /// ID группы терминалов
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid? TerminalGroupId { get; }

        /// <summary>
        /// Правила зоны
        /// </summary>
        [DataMember(IsRequired = false)]
        public ZoneSettings ZoneSettings { get; }
    }
}
