/*
 * Request carrying a batch of token strings to decode. A null array is rejected at construction,
 * but an empty one is accepted.
 */
namespace galveRio.PublicApi.Contracts.Internal.DecodeAccessToken
{
	using System;
	using System.Runtime.Serialization;

	[DataContract]
	public class DecodeAccessTokenRequest
	{
		public DecodeAccessTokenRequest(string[] tokens)
		{
			Tokens = tokens ?? throw new ArgumentNullException(nameof(tokens));
		}

		[DataMember(IsRequired = true)]
		public string[] Tokens { get; }
	}
}
