/*
 * Sealed street record with an id, a name and its city, all required; the constructor throws
 * ArgumentNullException for a null name or city.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
	using System;
	using System.Runtime.Serialization;
	
	[DataContract]
	public sealed class Street
	{
		public Street(System.Guid id, System.String name, City city)
		{
			this.Id = id;
			this.Name = name ?? throw new System.ArgumentNullException(nameof(name));
			this.City = city ?? throw new System.ArgumentNullException(nameof(city));
		}
		
		/// <summary>
		/// Идентификатор улицы.
		/// </summary>
		[DataMember(IsRequired = true)]
		public System.Guid Id { get; private set; }
		/// <summary>
		/// Like Id, Name has a private setter, so only code inside this type can change it after
		/// construction, whereas City can be set only in the constructor.
		/// </summary>
		[DataMember(IsRequired = true)]
		public System.String Name { get; private set; }
		/// <summary>
		/// Город, на котором находится улица.
		/// </summary>
		[DataMember(IsRequired = true)]
		public City City { get; }
	}
}
