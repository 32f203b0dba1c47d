/*
 * Response-side address record for the phone address lookup. It is built from a street, free-text
 * parts such as index, house, flat, entrance, floor and doorphone, an optional region id and a
 * single-line form.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Response.GetDeliveryAddressesByPhone
{
	using System;
	using System.Runtime.Serialization;
	
	using Request.CreateOrder;
	
	[DataContract]
	public class Address
	{
		/// <summary>
		/// Every argument is stored without validation and every member is optional, so a caller
		/// may leave any part null, including the street.
		/// </summary>
		public Address(Street street, System.String index, System.String house, System.String building, System.String flat, System.String entrance, System.String floor, System.String doorphone, System.Guid? regionId, System.String line1)
		{
			this.Street = street;
			this.Index = index;
			this.House = house;
			this.Building = building;
			this.Flat = flat;
			this.Entrance = entrance;
			this.Floor = floor;
			this.Doorphone = doorphone;
			this.RegionId = regionId;
			this.Line1 = line1;
		}
		
		[DataMember(IsRequired = false)]
		public Street Street { get; }
		[DataMember(IsRequired = false)]
		public System.String Index { get; }
		[DataMember(IsRequired = false)]
		public System.String House { get; }
		[DataMember(IsRequired = false)]
		public System.String Building { get; }
		[DataMember(IsRequired = false)]
		public System.String Flat { get; }
		[DataMember(IsRequired = false)]
		public System.String Entrance { get; }
		[DataMember(IsRequired = false)]
		public System.String Floor { get; }
		[DataMember(IsRequired = false)]
		public System.String Doorphone { get; }
		[DataMember(IsRequired = false)]
		public System.Guid? RegionId { get; }
		/// <summary>
		/// Line1 is stored independently of the structured parts; the constructor does not derive
		/// it from them.
		/// </summary>
		[DataMember(IsRequired = false)]
		public System.String Line1 { get; }
	}
}
