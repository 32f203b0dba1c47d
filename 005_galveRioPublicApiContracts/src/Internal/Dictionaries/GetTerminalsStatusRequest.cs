/*
 * Request naming, by CRM id, whose terminal statuses to fetch. A null id throws at construction,
 * but an empty string passes.
 */
namespace galveRio.PublicApi.Contracts.Internal.Dictionaries
{
	using System;
	using System.Runtime.Serialization;


	[DataContract]
	public class GetTerminalsStatusRequest
	{
		public GetTerminalsStatusRequest(string crmId)
		{
			CrmId = crmId ?? throw new ArgumentNullException(nameof(crmId));
		}


		[DataMember(IsRequired = true)]
		public string CrmId { get; }
	}
}
