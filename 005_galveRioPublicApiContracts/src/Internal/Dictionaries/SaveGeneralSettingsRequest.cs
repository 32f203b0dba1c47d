/*
 * Request saving the general settings of one organization: its id, CRM id, type, chain settings
 * and drafts settings. The CRM id and drafts settings are null-checked and marked required. The
 * organization type is stored as given.
 */
namespace galveRio.PublicApi.Contracts.Internal.Dictionaries
{
	using System;
	using System.Runtime.Serialization;

	using galveRio.PublicApi.Contracts.Internal.Common;


	[DataContract]
	public class SaveGeneralSettingsRequest
	{
		public SaveGeneralSettingsRequest(Guid organizationId, string organizationCrmId, OrganizationType organizationType, ChainSettings chainSettings, DraftsSettings draftsSettings)
		{
			OrganizationId = organizationId;
			OrganizationCrmId = organizationCrmId ?? throw new ArgumentNullException(nameof(organizationCrmId));
			OrganizationType = organizationType;
			// ChainSettings is the only reference argument left unchecked, and it is optional for
			// serialization, so it may be null.
			ChainSettings = chainSettings;
			DraftsSettings = draftsSettings ?? throw new ArgumentNullException(nameof(draftsSettings));
		}


		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }

		[DataMember(IsRequired = true)]
		public string OrganizationCrmId { get; }

		[DataMember(IsRequired = true)]
		public OrganizationType OrganizationType { get; }

		[DataMember(IsRequired = false)]
		public ChainSettings ChainSettings { get; }

		[DataMember(IsRequired = true)]
		public DraftsSettings DraftsSettings { get; }
	}
}
