/*
 * Returns external data records for an organization and, separately, a map from each
 * terminal-group id to that group's records; either part may be null.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.Internal.Dictionaries
{
	[DataContract]
	public class GetExternalDataResponse
	{
		public GetExternalDataResponse(
			[CanBeNull] ExternalDataWithId[] organizationExternalData, 
			[CanBeNull] System.Collections.Generic.IDictionary<Guid, ExternalDataWithId[]> terminalGroupsExternalData
			)
		{
			OrganizationExternalData = organizationExternalData;
			TerminalGroupsExternalData = terminalGroupsExternalData;
		}

		/// <summary>
		/// EmitDefaultValue = false makes the data-contract serializer leave this member out when
		/// it is null, instead of writing an explicit null.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		[CanBeNull]
		public ExternalDataWithId[] OrganizationExternalData { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		[CanBeNull]
		public System.Collections.Generic.IDictionary<Guid, ExternalDataWithId[]> TerminalGroupsExternalData { get; }
	}
}
