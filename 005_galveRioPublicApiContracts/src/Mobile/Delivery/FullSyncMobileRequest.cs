/*
 * Sends a courier's state for a full mobile sync within one organization: the deliveries it
 * already knows, its updated deliveries, its recorded locations and its source keys.
 */
using galveRio.PublicApi.Contracts.Common;
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Mobile.Delivery
{
	[DataContract]
	public class FullSyncMobileRequest : IByOrganization
	{
		/// <summary>
		/// Only the organization and courier Guids are required. The four arrays are optional and
		/// stored without null checks, so a reader of this request may find null as well as empty
		/// arrays.
		/// </summary>
		public FullSyncMobileRequest(Guid organizationId, Guid courierId, Guid[] knownDeliveries, UpdateDeliveryOrder[] deliveries, Location[] locations, string[] sourceKeys)
		{
			OrganizationId = organizationId;
			CourierId = courierId;
			KnownDeliveries = knownDeliveries;
			Deliveries = deliveries;
			Locations = locations;
			SourceKeys = sourceKeys;
		}

		/// <summary>
		/// Идентификатор  организации.
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }

		[DataMember(IsRequired = true)]
		public Guid CourierId { get; }

		[DataMember(IsRequired = false)]
		public Guid[] KnownDeliveries { get; }

		[DataMember(IsRequired = false)]
		public UpdateDeliveryOrder[] Deliveries { get; }

		[DataMember(IsRequired = false)]
		public Location[] Locations { get; }

		[DataMember(IsRequired = false)]
		public string[] SourceKeys { get; }
	}
}
