/*
 * Light customer variant that holds only a name, which the constructor requires to be non-null.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Response.Light
{
	using System;
	using System.Runtime.Serialization;
	
	[DataContract]
	public class AnonymousCustomerLight : CustomerLight
	{
		public AnonymousCustomerLight(System.String name)
		{
			this.Name = name ?? throw new System.ArgumentNullException(nameof(name));
		}
		
		[DataMember(IsRequired = true)]
		public System.String Name { get; }
	}
}
