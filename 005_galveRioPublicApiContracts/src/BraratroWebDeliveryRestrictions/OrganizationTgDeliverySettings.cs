/*
 * Immutable delivery settings for a terminal group: an enabled flag, an optional terminal group
 * id, and an array of DeliveryZoneSettings. Settings.Delivery has this type.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.BraratroWebDeliveryRestrictions
{
	[DataContract]
	public class OrganizationTgDeliverySettings
	{
		public OrganizationTgDeliverySettings(
			bool enabled, 
			Guid? terminalGroupId,
			[NotNull] DeliveryZoneSettings[] zoneSettings)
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
		/// Unlike OrganizationTgSettings, delivery holds several zone settings rather than a single
		/// ZoneSettings.
		/// </summary>
		[DataMember(IsRequired = false)]
		public DeliveryZoneSettings[] ZoneSettings { get; }
	}
}
