/*
 * Request for saving external data of one organization. It carries entries for the organization
 * itself, a dictionary from Guid to entries for terminal groups, and an array of ids to delete.
 * Only OrganizationId is required. None of the collections is null-checked, so any of them may be
 * absent.
 */
namespace galveRio.PublicApi.Contracts.Internal.Dictionaries
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	using galveRio.PublicApi.Contracts.Common;


	[DataContract]
	public class SaveExternalDataRequest
	{
		public SaveExternalDataRequest(
			Guid organizationId,
			ExternalData[] organizationExternalData,
			IDictionary<Guid, ExternalData[]> terminalGroupsExternalData,
			Guid[] idsToDelete)
		{
			OrganizationId = organizationId;
			OrganizationExternalData = organizationExternalData;
			TerminalGroupsExternalData = terminalGroupsExternalData;
			IdsToDelete = idsToDelete;
		}


		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }


		[DataMember(IsRequired = false)]
		public ExternalData[] OrganizationExternalData { get; }


		[DataMember(IsRequired = false)]
		public IDictionary<Guid, ExternalData[]> TerminalGroupsExternalData { get; }


		[DataMember(IsRequired = false)]
		public Guid[] IdsToDelete { get; }
	}
}
