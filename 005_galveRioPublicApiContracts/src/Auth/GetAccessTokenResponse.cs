/*
 * Response to an access token request, carrying the generated token and the correlation id. The
 * token is required both by the constructor's null check and by its data member.
 */
namespace galveRio.PublicApi.Contracts.Auth
{
    using System;
    using System.Runtime.Serialization;
    using galveRio.PublicApi.Contracts.Common;
    using JetBrains.Annotations;

    /// <summary>
    /// Get access token response.
    /// </summary>
    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class GetAccessTokenResponse : IWithCorrelationId
    {
        /// <summary>
        /// Ctor
        /// </summary>
        public GetAccessTokenResponse(Guid correlationId, string token)
        {
            CorrelationId = correlationId;
            // Null throws ArgumentNullException; an empty string passes.
            Token = token ?? throw new ArgumentNullException(nameof(token));
        }

        /// <summary>
        /// Required, so deserializing a response that lacks it fails.
        /// </summary>
        [DataMember(IsRequired = true)]
        [UsedImplicitly]
        public Guid CorrelationId { get; }

        /// <summary>
        /// Сгенерированный короткий-временный токен для дальнейших запросов
        /// </summary>
        [DataMember(IsRequired = true)]
        [UsedImplicitly]
        public string Token { get; }
    }
}
