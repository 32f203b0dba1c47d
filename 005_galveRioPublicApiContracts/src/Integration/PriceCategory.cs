/*
 * Names a price category by string id and name; ApiLoginWithoutId holds an optional array of them.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class PriceCategory
	{
		public PriceCategory(string id, string name)
		{
			Id = id;
			Name = name;
		}

		[DataMember(IsRequired = true)]
		public string Id { get; }

		[DataMember(IsRequired = true)]
		public string Name { get; }
	}
}
