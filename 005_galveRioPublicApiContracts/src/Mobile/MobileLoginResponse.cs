/*
 * Returns the outcome of a PIN login: a session id and the matched User, or an error string, tied
 * to its request through CorrelationId. The constructor stores every argument unchecked, so
 * SessionId, Courier and Error may each be null.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Mobile
{
    public class MobileLoginResponse : Common.IWithCorrelationId
    {
        public MobileLoginResponse(
            Guid correlationId,
            Guid? sessionId,
            User courier,
            string error)
        {
            CorrelationId = correlationId;
            SessionId = sessionId;
            Courier = courier;
            Error = error;
        }

        public Guid CorrelationId { get; }

        [DataMember(IsRequired = true)]
        public Guid? SessionId { get; }

        [DataMember(IsRequired = true)]
        public User Courier { get; }

        [DataMember(IsRequired = false)]
        public string Error { get; }
    }
}
