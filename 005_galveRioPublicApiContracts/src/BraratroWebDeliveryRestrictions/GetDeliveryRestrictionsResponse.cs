/*
 * Immutable response holding the correlation id, an optional zone type string, an enabled flag,
 * and an array of Settings entries. Each entry is keyed by OrganizationId and nests delivery,
 * pickup and eat-in settings.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.BraratroWebDeliveryRestrictions
{
	[DataContract]
	public class GetDeliveryRestrictionsResponse : IWithCorrelationId
	{
		public GetDeliveryRestrictionsResponse(
			Guid correlationId,
			string deliveryZoneType,
			bool enabled,
			[NotNull] Settings[] organizationSettings)
		{
			CorrelationId = correlationId;
			DeliveryZoneType = deliveryZoneType;
			Enabled = enabled;
			OrganizationSettings = organizationSettings;
		}

		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		/// <summary>
		/// DeliveryZoneType is optional, but because EmitDefaultValue is not set, a null is still
		/// written.
		/// </summary>
		[DataMember(IsRequired = false)]
		public string DeliveryZoneType { get; }

		[DataMember(IsRequired = true)]
		public bool Enabled { get; }

		[DataMember(IsRequired = true)]
		public Settings[] OrganizationSettings { get; }
	}
}
