/*
 * Organization list query in which every constructor parameter has a default, so new
 * GetOrganizationsRequest() yields null ids, null external data names and both flags false.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Organizations
{
	[DataContract]
	public class GetOrganizationsRequest
	{
		public GetOrganizationsRequest(Guid[] organizationIds = null, bool returnAdditionalInfo = false,
            bool includeDisabled = false, string[] returnExternalData = null)
		{
			OrganizationIds = organizationIds;
			ReturnAdditionalInfo = returnAdditionalInfo;
			IncludeDisabled = includeDisabled;
            ReturnExternalData = returnExternalData;
		}

		[DataMember(IsRequired = false)]
		public Guid[] OrganizationIds { get; }
		[DataMember(IsRequired = false)]
		public bool ReturnAdditionalInfo { get; }
		/// <summary>
		/// This plain DataMember has the default IsRequired of false, the same as the members
		/// marked explicitly.
		/// </summary>
		[DataMember]
		public bool IncludeDisabled { get; }
        [DataMember(IsRequired = false)]
        public string[] ReturnExternalData { get; }
    }
}
