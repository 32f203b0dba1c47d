using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Terminals
{
	/// <summary>
	///     Represents request for getting available cash registers from braratro server
	/// </summary>
	[DataContract]
	public class TerminalGroupsRequest : IByMultipleOrganizations
	{
		/// <summary>
		///     Create request
		/// </summary>
		public TerminalGroupsRequest(Guid[] organizationIds, bool? includeDisabled, string[] returnExternalData)
		{
			// Only the organization array is required; a null IncludeDisabled leaves the choice to
			// the server.
			OrganizationIds = organizationIds ?? throw new ArgumentNullException(nameof(organizationIds));
			IncludeDisabled = includeDisabled;
			// Only data stored under these keys is put into TerminalGroup.ExternalData; null or
			// empty asks for none.
			ReturnExternalData = returnExternalData;
		}

		/// <summary>
		///     ID organizations
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid[] OrganizationIds { get; }

		/// <summary>
		///     Include disabled groups in response
		/// </summary>
		[DataMember]
		public bool? IncludeDisabled { get; }

		/// <summary>
		///     Under <see cref="ExternalData.Key" /> key data will be returned to response <see cref="TerminalGroup.ExternalData" />
		/// </summary>
		[DataMember(IsRequired = false)]
		public string[] ReturnExternalData { get; }
	}
}
