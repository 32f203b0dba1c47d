/*
 * One delivery point in the address lookup response, pairing optional coordinates and an optional
 * address with an external cartography id and a comment.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Response.GetDeliveryAddressesByPhone
{
	using System;
	using System.Runtime.Serialization;
	
	using galveRio.PublicApi.Contracts.Deliveries.Common;
	
	[DataContract]
	public class DeliveryPoint
	{
		/// <summary>
		/// No argument is checked, so a point may carry coordinates without an address, or the
		/// reverse.
		/// </summary>
		public DeliveryPoint(Coordinates coordinates, Address address, System.String externalCartographyId, System.String comment)
		{
			this.Coordinates = coordinates;
			this.Address = address;
			this.ExternalCartographyId = externalCartographyId;
			this.Comment = comment;
		}
		
		[DataMember(IsRequired = false)]
		public Coordinates Coordinates { get; }
		[DataMember(IsRequired = false)]
		public Address Address { get; }
		[DataMember(IsRequired = false)]
		public System.String ExternalCartographyId { get; }
		[DataMember(IsRequired = false)]
		public System.String Comment { get; }
	}
}
