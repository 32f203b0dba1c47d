/*
 * Immutable terminal-group settings with an enabled flag, an optional terminal group id and a
 * single ZoneSettings. Settings uses this type for both Pickup and Eatin.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.BraratroWebDeliveryRestrictions
{
    [DataContract]
    public class OrganizationTgSettings
    {
        public OrganizationTgSettings(
            bool enabled,
            Guid? terminalGroupId,
            ZoneSettings zoneSettings)
        {
            Enabled = enabled;
            TerminalGroupId = terminalGroupId;
            ZoneSettings = zoneSettings;
        }

        [DataMember(IsRequired = true)]
        public bool Enabled { get; }

        [DataMember(IsRequired = false)]
        public Guid? TerminalGroupId { get; }

        /// <summary>
        /// ZoneSettings is optional and is written even when null.
        /// </summary>
        [DataMember(IsRequired = false)]
        public ZoneSettings ZoneSettings { get; }
    }
}
