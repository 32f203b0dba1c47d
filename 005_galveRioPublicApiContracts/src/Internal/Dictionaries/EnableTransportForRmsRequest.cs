/*
 * Request contract that pairs a list of CRM ids with one transport on/off flag to apply to all of
 * them.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Dictionaries
{
	[DataContract]
	public class EnableTransportForRmsRequest
	{
		public EnableTransportForRmsRequest(string[] crmIds, bool isEnabledForTransport)
		{
			// A null id array throws at once, while an empty array is accepted.
			CrmIds = crmIds ?? throw new ArgumentNullException(nameof(crmIds));
			IsEnabledForTransport = isEnabledForTransport;
		}

		[DataMember(IsRequired = true)]
		public string[] CrmIds { get; }

		[DataMember(IsRequired = true)]
		public bool IsEnabledForTransport { get; set; }
	}
}
