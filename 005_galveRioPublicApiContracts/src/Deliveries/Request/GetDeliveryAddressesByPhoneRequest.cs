/*
 * Request for the delivery addresses known for a phone across several organizations.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Request
{
	using System;
	using System.Runtime.Serialization;
	
	using galveRio.PublicApi.Contracts.Common;
	
	[DataContract]
	public class GetDeliveryAddressesByPhoneRequest : IByMultipleOrganizations
	{
		/// <summary>
		/// Both arguments are null-checked and throw ArgumentNullException; an empty phone string
		/// or an empty id array passes unchanged.
		/// </summary>
		public GetDeliveryAddressesByPhoneRequest(System.String phone, System.Guid[] organizationIds)
		{
			this.Phone = phone ?? throw new System.ArgumentNullException(nameof(phone));
			this.OrganizationIds = organizationIds ?? throw new System.ArgumentNullException(nameof(organizationIds));
		}
		
		[DataMember(IsRequired = true)]
		public System.String Phone { get; }
		
		[DataMember(IsRequired = true)]
		public System.Guid[] OrganizationIds { get; }
	}
}
