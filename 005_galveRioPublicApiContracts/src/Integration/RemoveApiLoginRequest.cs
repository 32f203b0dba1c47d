/*
 * Identifies the API login to remove by a required Guid; nothing else is sent.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class RemoveApiLoginRequest
	{
		public RemoveApiLoginRequest(Guid apiLoginId)
		{
			ApiLoginId = apiLoginId;
		}

		[DataMember(IsRequired = true)]
		public Guid ApiLoginId { get; }
	}
}
