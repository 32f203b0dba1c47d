/*
 * Identifies one API login by its required Guid for an info lookup.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class GetApiLoginInfoRequest
	{
		public GetApiLoginInfoRequest(Guid apiLoginId)
		{
			ApiLoginId = apiLoginId;
		}

		[DataMember(IsRequired = true)]
		public Guid ApiLoginId { get; }
	}
}
