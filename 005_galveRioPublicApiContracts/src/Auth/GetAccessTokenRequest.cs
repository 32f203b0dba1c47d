namespace galveRio.PublicApi.Contracts.Auth
{
    using System;
    using System.Runtime.Serialization;
    using JetBrains.Annotations;

    /// <summary>
    /// Get access token request.
    /// </summary>
    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class GetAccessTokenRequest
    {
        /// <summary>
        /// Ctor
        /// </summary>
        public GetAccessTokenRequest(string apiLogin)
        {
            // The API login is required and is exchanged for the short-lived token returned in the
            // response.
            ApiLogin = apiLogin ?? throw new ArgumentNullException(nameof(apiLogin));
        }

        /// <summary>
        /// Статичный ключ с админки "Настройки / Интеграция"
        /// </summary>
        [UsedImplicitly]
        [DataMember(IsRequired = true)]
        public string ApiLogin { get; }
    }
}
