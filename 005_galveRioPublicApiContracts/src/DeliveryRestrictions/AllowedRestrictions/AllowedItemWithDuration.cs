/*
 * Reports one terminal group and organization able to serve a delivery, along with its duration in
 * whole minutes, a zone name and an optional delivery service product id.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.DeliveryRestrictions.AllowedRestrictions
{
	[DataContract]
	public sealed class AllowedItemWithDuration
	{
		public AllowedItemWithDuration(Guid terminalGroupId, Guid organizationId, long deliveryDurationInMinutes, string zone, Guid? deliveryServiceProductId)
		{
			TerminalGroupId = terminalGroupId;
			OrganizationId = organizationId;
			DeliveryDurationInMinutes = deliveryDurationInMinutes;
			Zone = zone;
			DeliveryServiceProductId = deliveryServiceProductId;
		}

		[DataMember(IsRequired = true)]
		public Guid TerminalGroupId { get; }

		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }

		/// <summary>
		/// This is a count of minutes as a long, so a value of 90 means an hour and a half.
		/// </summary>
		[DataMember(IsRequired = true)]
		public long DeliveryDurationInMinutes { get; }

		[DataMember(IsRequired = true)]
		public string Zone { get; }

		[DataMember(IsRequired = true)]
		public Guid? DeliveryServiceProductId { get; }
	}
}
