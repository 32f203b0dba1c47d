/*
 * Request listing CRM ids to check for transfer. A null array throws ArgumentNullException, but an
 * empty one is accepted.
 */
namespace galveRio.PublicApi.Contracts.Internal.TransferData
{
	using System;
	using System.Runtime.Serialization;


	[DataContract]
	public class CheckTransferredOrganizationsRequest
	{
		public CheckTransferredOrganizationsRequest(string[] crmIds)
		{
			CrmIds = crmIds ?? throw new ArgumentNullException(nameof(crmIds));
		}


		[DataMember(IsRequired = true)]
		public string[] CrmIds { get; }
	}
}
