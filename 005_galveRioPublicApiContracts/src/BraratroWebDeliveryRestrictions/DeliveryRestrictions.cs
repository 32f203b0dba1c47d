/*
 * Holds delivery restrictions as an enabled flag, an optional zone type string and an array of
 * per-organization Settings, all fixed at construction.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.BraratroWebDeliveryRestrictions
{
	[DataContract]
	public class DeliveryRestrictions
	{
		/// <summary>
		/// Stores every argument as given with no null checks, organizationSettings included; the
		/// array reference is kept, not copied.
		/// </summary>
		public DeliveryRestrictions(string deliveryZoneType, bool enabled, Settings[] organizationSettings)
		{
			DeliveryZoneType = deliveryZoneType;
			Enabled = enabled;
			OrganizationSettings = organizationSettings;
		}

		[DataMember(IsRequired = false)]
		public string DeliveryZoneType { get; }

		[DataMember(IsRequired = true)]
		public bool Enabled { get; }

		[DataMember(IsRequired = true)]
		public Settings[] OrganizationSettings { get; }
	}
}
