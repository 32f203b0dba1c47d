/*
 * Immutable implementation of IDraftsGeneralSettings with an optional default organization id and
 * an optional drafts flag. Unlike GeneralSettings, it still writes nulls because EmitDefaultValue
 * is not turned off.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.GeneralSettings
{
	[DataContract]
	public class DraftsGeneralSettings : IDraftsGeneralSettings
	{
		public DraftsGeneralSettings(Guid? defaultOrganizationId, bool? draftsEnabled)
		{
			DefaultOrganizationId = defaultOrganizationId;
			DraftsEnabled = draftsEnabled;
		}

		[DataMember(IsRequired = false)]
		public Guid? DefaultOrganizationId { get; }

		[DataMember(IsRequired = false)]
		public bool? DraftsEnabled { get; }
	}
}
