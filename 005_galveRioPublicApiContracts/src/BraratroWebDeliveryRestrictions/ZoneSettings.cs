/*
 * Immutable zone settings with a numeric id, a required type, an optional name and priority, and
 * optional work intervals. AllowedItem and OrganizationTgSettings each reference a single
 * instance.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.BraratroWebDeliveryRestrictions
{
	[DataContract]
	public class ZoneSettings
	{
		public ZoneSettings(int id, string name, int? priority, 
			[System.Diagnostics.CodeAnalysis.NotNull] string type, WorkInterval[] workIntervals)
		{
			Id = id;
			Name = name;
			Priority = priority;
			// A null type throws ArgumentNullException; the other reference members may be null
			// and are then omitted from output.
			Type = type ?? throw new ArgumentNullException(nameof(type));
			WorkIntervals = workIntervals;
		}

		[DataMember(IsRequired = true)]
		public int Id { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public string Name { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public int? Priority { get; }

		[DataMember(IsRequired = true)]
		public string Type { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public WorkInterval[] WorkIntervals { get; }
	}
}
