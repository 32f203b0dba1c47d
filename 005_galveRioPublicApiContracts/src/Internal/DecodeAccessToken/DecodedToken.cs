/*
 * Read-only data contract for a decoded token: the token string, the associated API login id and
 * the expiry time. Both strings are required and throw ArgumentNullException when null. Expires is
 * a value type and always carries a value.
 */
namespace galveRio.PublicApi.Contracts.Internal.DecodeAccessToken
{
	using System;
	using System.Runtime.Serialization;

	[DataContract]
	public class DecodedToken
	{
		public DecodedToken(string token, string apiLoginId, DateTime expires)
		{
			Token = token ?? throw new ArgumentNullException(nameof(token));
			ApiLoginId = apiLoginId ?? throw new ArgumentNullException(nameof(apiLoginId));
			Expires = expires;
		}

		[DataMember(IsRequired = true)]
		public string Token { get; }

		[DataMember(IsRequired = true)]
		public string ApiLoginId { get; }

		[DataMember(IsRequired = true)]
		public DateTime Expires { get; }
	}
}
