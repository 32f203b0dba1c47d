/*
 * Names the delivery terminal. The name is optional and may be null.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Mobile.Delivery
{
	[DataContract]
	public class Terminal
	{
		public Terminal(string name)
		{
			Name = name;
		}

		[DataMember(IsRequired = false)]
		public string Name { get; }
	}
}
