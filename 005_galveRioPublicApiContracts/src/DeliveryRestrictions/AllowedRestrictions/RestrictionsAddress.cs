/*
 * Gives the delivery address to check for restrictions: a city name, a street given by id or by
 * name, house, building, postal index and a free-form Line1. All of these are optional and none is
 * checked.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.DeliveryRestrictions.AllowedRestrictions
{
	[DataContract]
	public sealed class RestrictionsAddress
	{
		public RestrictionsAddress(string city, Guid? streetId, string streetName, string house, string building, string index, string line1)
		{
			City = city;
			StreetId = streetId;
			StreetName = streetName;
			House = house;
			Building = building;
			Index = index;
			Line1 = line1;
		}

		[DataMember(IsRequired = false)]
		public string City { get; }

		/// <summary>
		/// StreetName and StreetId are independent, and the constructor neither requires one of
		/// them nor resolves one from the other.
		/// </summary>
		[DataMember(IsRequired = false)]
		public string StreetName { get; }

		[DataMember(IsRequired = false)]
		public Guid? StreetId { get; }

		[DataMember(IsRequired = false)]
		public string House { get; }

		[DataMember(IsRequired = false)]
		public string Building { get; }

		[DataMember(IsRequired = false)]
		public string Index { get; }

		[DataMember(IsRequired = false)]
		public string Line1 { get; }
	}
}
