/*
 * Names a product. The name is required but is stored without a null check.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Mobile.Delivery
{
	[DataContract]
	public class Product
	{
		public Product(string name)
		{
			Name = name;
		}

		[DataMember(IsRequired = true)]
		public string Name { get; }
	}
}
