/*
 * Request to geocode a structured address for a CRM id, split into city, optional street id,
 * street name, house, building and index.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.Internal.Geolocation
{
	[DataContract]
	public class GeocodeRequest
	{
		public GeocodeRequest([NotNull] string crmId,
			[CanBeNull] string city,
			Guid? streetId,
			[NotNull] string street,
			[NotNull] string house,
			[NotNull] string building,
			[NotNull] string index)
		{
			// Only the CRM id is checked for null here. The other strings are stored as passed,
			// and a null street id is kept as an absent optional member.
			CrmId = crmId ?? throw new ArgumentNullException(nameof(crmId));
			City = city;
			StreetId = streetId;
			Street = street;
			House = house;
			Building = building;
			Index = index;
		}

		[DataMember(IsRequired = true)]
		public string CrmId { get; }

		[DataMember(IsRequired = true)]
		public string City { get; }

		[DataMember(IsRequired = false)]
		public Guid? StreetId { get; }

		[DataMember(IsRequired = true)]
		public string Street { get; }

		[DataMember(IsRequired = true)]
		public string House { get; }

		[DataMember(IsRequired = true)]
		public string Building { get; }

		[DataMember(IsRequired = true)]
		public string Index { get; }
	}
}
