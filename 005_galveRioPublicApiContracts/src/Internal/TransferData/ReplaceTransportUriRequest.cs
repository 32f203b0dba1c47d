/*
 * Request replacing the transport URI for the listed CRM ids. The id array and the URI each throw
 * ArgumentNullException when null, but an empty array or empty string is accepted.
 */
namespace galveRio.PublicApi.Contracts.Internal.TransferData
{
	using System;
	using System.Runtime.Serialization;


	[DataContract]
	public class ReplaceTransportUriRequest
	{
		public ReplaceTransportUriRequest(string[] crmIds, string transportUri)
		{
			CrmIds = crmIds ?? throw new ArgumentNullException(nameof(crmIds));
			TransportUri = transportUri ?? throw new ArgumentNullException(nameof(transportUri));
		}


		[DataMember(IsRequired = true)]
		public string[] CrmIds { get; }


		[DataMember(IsRequired = true)]
		public string TransportUri { get; }
	}
}
