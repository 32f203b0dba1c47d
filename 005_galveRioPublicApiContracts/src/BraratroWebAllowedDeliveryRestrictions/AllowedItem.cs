/*
 * Immutable data-contract record pairing an organization and a terminal group with the zone
 * settings and delivery service that apply to them. GetAllowedRestrictionsResponse carries an
 * array of these.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.BraratroWebDeliveryRestrictions;

namespace galveRio.PublicApi.Contracts.BraratroWebAllowedDeliveryRestrictions
{
	[DataContract]
	public class AllowedItem
	{
		public AllowedItem (Guid organizationId, Guid terminalGroupId, ZoneSettings zoneSettings, DeliveryService deliveryService)
		{
			OrganizationId = organizationId;
			TerminalGroupId = terminalGroupId;
			ZoneSettings = zoneSettings;
			DeliveryService = deliveryService;
		}

		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }

		[DataMember(IsRequired = true)]
		public Guid TerminalGroupId { get; }
		
		/// <summary>
		/// The zone and the service are optional, and each is left out of serialized output when
		/// null.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public ZoneSettings ZoneSettings { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public DeliveryService DeliveryService { get; }
	}
}
