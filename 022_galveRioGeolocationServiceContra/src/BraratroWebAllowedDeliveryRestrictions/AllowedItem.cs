/*
 * Holds one delivery option returned to a caller: the organization and terminal group that can
 * take the order, the zone matched for it if any, and the delivery service to use. Values are set
 * once through the constructor and exposed through get-only properties for serialization.
 */
using System;
using System.Runtime.Serialization;
using galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebDeliveryRestrictions;

namespace galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebAllowedDeliveryRestrictions
{
    [DataContract]
    public class AllowedItem
    {
        /// <summary>
        /// Stores each argument as given, with no null checks. A null zoneSettings is left out of
        /// serialized output because of EmitDefaultValue = false, while the other three members are
        /// marked required.
        /// </summary>
        public AllowedItem(
            Guid organizationId,
            Guid terminalGroupId,
            ZoneSettings zoneSettings,
            DeliveryService deliveryService)
        {
            OrganizationId = organizationId;
            TerminalGroupId = terminalGroupId;
            ZoneSettings = zoneSettings;
            DeliveryService = deliveryService;
        }

        /// <summary>
        /// internal - внутренний идентификатор организации
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }

        /// <summary>
        /// existing - существующий терминал
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid TerminalGroupId { get; }

        /// <summary>
        /// Зона терминала
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public ZoneSettings ZoneSettings { get; }

        /// <summary>
        /// Информация по службе доставки
        /// </summary>
        [DataMember(IsRequired = true)]
        public DeliveryService DeliveryService { get; }
    }
}
