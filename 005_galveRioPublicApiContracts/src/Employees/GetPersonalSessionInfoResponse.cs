/*
 * Response giving a tracing CorrelationId, an optional session state and an optional error text.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Employees
{
    public class GetPersonalSessionInfoResponse : IWithCorrelationId
    {
        public GetPersonalSessionInfoResponse(Guid correlationId, bool? isSessionOpened, string error)
        {
            CorrelationId = correlationId;
            IsSessionOpened = isSessionOpened;
            Error = error;
        }

        /// <summary>
        /// Внутренний идентификатор для трейсинга
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }

        /// <summary>
        /// IsSessionOpened has three states: true or false gives the session state, and null gives
        /// none. The constructor does not tie it to Error, so both can be set or both can be null.
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool? IsSessionOpened { get; }

        [DataMember(IsRequired = false)]
        public string Error { get; }
    }
}
