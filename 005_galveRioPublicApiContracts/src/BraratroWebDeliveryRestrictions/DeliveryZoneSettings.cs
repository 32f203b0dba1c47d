/*
 * Immutable settings for one delivery zone: a numeric id, a type, an active flag, work intervals,
 * the zone itself, and an optional name and priority. OrganizationTgDeliverySettings holds an
 * array of these.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.BraratroWebDeliveryRestrictions
{
	[DataContract]
	public class DeliveryZoneSettings
	{
		public DeliveryZoneSettings(int id, string type, bool active, WorkInterval[] workIntervals, DeliveryZone deliveryZone,
			string name, int? priority)
		{
			Id = id;
			Type = type;
			Active = active;
			WorkIntervals = workIntervals;
			DeliveryZone = deliveryZone;
			Name = name;
			Priority = priority;
		}

		[DataMember(IsRequired = true)]
		public int Id { get; }

		[DataMember(IsRequired = true)]
		public string Type { get; }

		[DataMember(IsRequired = true)]
		public bool Active { get; }

		/// <summary>
		/// WorkIntervals is optional, yet it is still written when null because EmitDefaultValue
		/// keeps its default here.
		/// </summary>
		[DataMember(IsRequired = false)]
		public WorkInterval[] WorkIntervals { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public DeliveryZone DeliveryZone { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public string Name { get; }

		/// <summary>
		/// Priority is nullable and is left out of output when null.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public int? Priority { get; }
	}
}
