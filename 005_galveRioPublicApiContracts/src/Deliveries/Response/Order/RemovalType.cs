/*
 * Sealed id-and-name pair describing a removal type; the constructor requires a non-null name and
 * throws ArgumentNullException otherwise.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
	using System;
	using System.Runtime.Serialization;
	
	using galveRio.Common.Contracts;
	
	[DataContract]
	public sealed class RemovalType
	{
		public RemovalType(System.Guid id, System.String name)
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
