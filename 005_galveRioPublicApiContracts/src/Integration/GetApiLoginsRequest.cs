/*
 * Filters API logins by RmsId, which is optional in the contract though held as a non-nullable
 * Guid.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class GetApiLoginsRequest
	{
		public GetApiLoginsRequest(Guid rmsId)
		{
			RmsId = rmsId;
		}

		[DataMember(IsRequired = false)]
		public Guid RmsId { get; }
	}
}
