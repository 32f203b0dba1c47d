/*
 * Sign-in response returning the new call center session id together with the request's
 * correlation id.
 */
namespace galveRio.PublicApi.Contracts.CloudCallCenter
{
    using System;
    using System.Runtime.Serialization;
    using galveRio.PublicApi.Contracts.Common;
    using JetBrains.Annotations;

    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class CloudCallCenterSignInResponse : IWithCorrelationId
    {
        public CloudCallCenterSignInResponse(Guid correlationId, Guid sessionId)
        {
            CorrelationId = correlationId;
            SessionId = sessionId;
        }

        public Guid CorrelationId { get; }

        /// <summary>
        /// SessionId is the only member in this class that carries a DataMember attribute.
        /// </summary>
        [DataMember(IsRequired = true)]
        [UsedImplicitly]
        public Guid SessionId { get; }
    }
}
