/*
 * Immutable per-organization settings bundle: the organization id, an optional delivery service,
 * delivery settings with multiple zones, pickup and eat-in settings with one zone each, and a
 * revision number.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.BraratroWebDeliveryRestrictions
{
	[DataContract]
	public class Settings
	{
		public Settings(
			Guid organizationId, 
			DeliveryService deliveryService, 
			OrganizationTgDeliverySettings delivery, 
			OrganizationTgSettings pickup,
			OrganizationTgSettings eatin,
			long revision)
		{
			OrganizationId = organizationId;
			DeliveryService = deliveryService;
			Delivery = delivery;
			Pickup = pickup;
			Eatin = eatin;
			Revision = revision;
		}

		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }

		[DataMember(IsRequired = false)]
		public DeliveryService DeliveryService { get; }

		/// <summary>
		/// Delivery, Pickup and Eatin are marked required in the contract; DeliveryService is the
		/// only optional member.
		/// </summary>
		[DataMember(IsRequired = true)]
		public OrganizationTgDeliverySettings Delivery { get; }

		[DataMember(IsRequired = true)]
		public OrganizationTgSettings Pickup { get; }
        
		[DataMember(IsRequired = true)]
		public OrganizationTgSettings Eatin { get; }

		[DataMember(IsRequired = true)]
		public long Revision { get; }
	}
}
