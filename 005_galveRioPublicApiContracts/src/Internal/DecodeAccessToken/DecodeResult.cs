/*
 * Outcome of decoding one token: a DecodedToken or an error text. Both default to null, and
 * nothing enforces that exactly one of them is set.
 */
namespace galveRio.PublicApi.Contracts.Internal.DecodeAccessToken
{
	using System.Runtime.Serialization;

	[DataContract]
	public class DecodeResult
	{
		public DecodeResult(DecodedToken? token = null, string? error = null)
		{
			Token = token;
			Error = error;
		}

		[DataMember(IsRequired = false)]
		public DecodedToken? Token { get; }

		[DataMember(IsRequired = false)]
		public string? Error { get; }
	}
}
