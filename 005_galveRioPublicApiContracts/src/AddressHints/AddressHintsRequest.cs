/*
 * Request holding an address search query scoped to one organization, satisfying IByOrganization
 * through OrganizationId.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Deliveries.Common;
using galveRio.PublicApi.Contracts.Common;


namespace galveRio.PublicApi.Contracts.AddressHints
{
	[DataContract]
	public class AddressHintsRequest : IByOrganization
	{
		public AddressHintsRequest(Guid organizationId, string query)
		{
			OrganizationId = organizationId;
			// A null query fails construction at once; the content of the string is not validated
			// here.
			Query = query ?? throw new ArgumentNullException(nameof(query));
		}
		
		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }
		
		[DataMember(IsRequired = true)] 
		public string Query  { get; }
	}
}
