/*
 * Asks for an API login to be blocked, carrying the login id, a mandatory reason and an optional
 * user name.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Integration
{
	public class BlockApiLoginRequest
	{
		/// <summary>
		/// A null reason throws ArgumentNullException, but an empty string passes; user may be
		/// null.
		/// </summary>
		public BlockApiLoginRequest(Guid apiLoginId, string reason, string user)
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
