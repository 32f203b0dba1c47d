/*
 * Identifies an external menu by string id and name; ApiLoginWithoutId carries an optional array
 * of these.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class ExternalMenu
	{
		public ExternalMenu(string id, string name)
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
