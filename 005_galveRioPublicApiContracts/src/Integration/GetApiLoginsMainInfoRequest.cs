/*
 * Names, by required Guid, the RMS whose API logins' main info is requested.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class GetApiLoginsMainInfoRequest
	{
		public GetApiLoginsMainInfoRequest(Guid rmsId)
		{
			RmsId = rmsId;
		}

		[DataMember(IsRequired = true)]
		public Guid RmsId { get; }
	}
}
