/*
 * Response holding the array of decode results. The constructor rejects null, so consumers can
 * iterate DecodeResults without a null check.
 */
namespace galveRio.PublicApi.Contracts.Internal.DecodeAccessToken
{
	using System;
	using System.Runtime.Serialization;

	[DataContract]
	public class DecodeAccessTokenResponse
	{
		public DecodeAccessTokenResponse(DecodeResult[] decodeResults)
		{
			DecodeResults = decodeResults ?? throw new ArgumentNullException(nameof(decodeResults));
		}

		[DataMember(IsRequired = true)]
		public DecodeResult[] DecodeResults { get; }
	}
}
