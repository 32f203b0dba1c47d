/*
 * Immutable delivery zone contract: an optional name and layout, a required type string, and
 * required geometry in ZoneProperties.
 */
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.BraratroWebDeliveryRestrictions
{
	[DataContract]
	public class DeliveryZone
	{
		public DeliveryZone(string name, string layout, string type, [NotNull] ZoneProperties properties)
		{
			Name = name;
			Layout = layout;
			Type = type;
			// The NotNull annotation on properties is only a static hint; the value is stored as
			// passed.
			Properties = properties;
		}

		[DataMember(IsRequired = false)]
		public string Name { get; }

		[DataMember(IsRequired = false)]
		public string Layout { get; }

		[DataMember(IsRequired = true)]
		public string Type { get; }

		[DataMember(IsRequired = true)]
		public ZoneProperties Properties { get; }
	}
}
