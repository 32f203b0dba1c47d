/*
 * Id-and-name pair for a tips type; the constructor throws ArgumentNullException when name is
 * null.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
	using System;
	using System.Runtime.Serialization;
	
	public class TipsType
	{
		public TipsType(System.Guid id, System.String name)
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
