/*
 * Abstract base for light customers. KnownDerivedType registers the regular variant, tagged
 * regular and marked default, and the anonymous variant, tagged one-time.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Response.Light
{
	using System.Runtime.Serialization;
	
	using galveRio.Common.Contracts;
	
	[DataContract]
	[KnownDerivedType(typeof(RegularCustomerLight), "regular", "type", isDefault: true)]
	[KnownDerivedType(typeof(AnonymousCustomerLight), "one-time", "type")]
	public abstract class CustomerLight
	{
		protected CustomerLight()
		{
		}
	}
}
