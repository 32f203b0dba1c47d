/*
 * Asks for an API login to be unblocked, with its id, a mandatory reason and an optional user, in
 * the same shape as BlockApiLoginRequest.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class UnblockApiLoginRequest
	{
		/// <summary>
		/// A null reason throws ArgumentNullException; user may be null.
		/// </summary>
		public UnblockApiLoginRequest(Guid apiLoginId, string reason, string user)
		{
			ApiLoginId = apiLoginId;
			Reason = reason ?? throw new ArgumentNullException(nameof(reason));
			User = user;
		}

		[DataMember(IsRequired = true)]
		public Guid ApiLoginId { get; }

		[DataMember(IsRequired = true)]
		public string Reason { get; }

		[DataMember(IsRequired = false)]
		public string User { get; }
	}
}
