/*
 * Bundles the chain settings and drafts settings returned for an organization.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.Internal.Dictionaries
{
	[DataContract]
	public class GetGeneralSettingsResponse
	{
		public GetGeneralSettingsResponse(
			[CanBeNull] ChainSettings chainSettings,
			[NotNull] DraftsSettings draftsSettings)
		{
			ChainSettings = chainSettings;
			// Drafts settings are mandatory and a null value throws. Chain settings may be null
			// and are serialized as an optional member.
			DraftsSettings = draftsSettings ?? throw new ArgumentNullException(nameof(draftsSettings));
		}
		
		[DataMember(IsRequired = false)]
		public ChainSettings ChainSettings { get; }

		[DataMember(IsRequired = true)]
		public DraftsSettings DraftsSettings { get; }
	}
}
