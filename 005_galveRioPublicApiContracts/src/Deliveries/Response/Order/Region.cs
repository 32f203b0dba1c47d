/*
 * Sealed id-and-name pair for a region; a null name throws ArgumentNullException, while an empty
 * name or an empty Guid is accepted.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
	using System;
	using System.Runtime.Serialization;
	
	[DataContract]
	public sealed class Region
	{
		public Region(System.Guid id, System.String name)
		{
			this.Id = id;
			this.Name = name ?? throw new System.ArgumentNullException(nameof(name));
		}
		
		[DataMember(IsRequired = true)]
		public System.Guid Id { get; }
		[DataMember(IsRequired = true)]
		public System.String Name { get; }
	}
}
