/*
 * Lists the CRM ids whose API logins get a revision update; the array is stored unchecked.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class UpdateApiLoginsRevisionRequest
	{
		public UpdateApiLoginsRevisionRequest(string[] crmIds)
		{
			CrmIds = crmIds;
		}

		[DataMember(IsRequired = true)]
		public string[] CrmIds { get; }
	}
}
