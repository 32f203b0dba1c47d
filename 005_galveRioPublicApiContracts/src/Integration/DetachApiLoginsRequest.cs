/*
 * Lists the CRM ids whose API logins are to be detached; the array is stored unchecked.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class DetachApiLoginsRequest
	{
		public DetachApiLoginsRequest(string[] crmIds)
		{
			CrmIds = crmIds;
		}

		[DataMember(IsRequired = true)]
		public string[] CrmIds { get; }
	}
}
