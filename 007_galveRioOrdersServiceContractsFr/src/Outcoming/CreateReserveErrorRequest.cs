/*
 * Carries an error about creating a reservation: the reserve id, terminal group and timestamp
 * alongside the ErrorInfo fields. It has the same shape as the order error request but no error
 * reason.
 */
using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Outcoming.Common;
using galveRio.OrdersService.Contracts.Front.Outcoming.Errors;

namespace galveRio.OrdersService.Contracts.Front.Outcoming
{
    [DataContract]
    public sealed class CreateReserveErrorRequest: ErrorInfo
    {
        /// <summary>
        /// Callers cannot supply an error reason, because the base constructor is always given null
        /// for it. A null terminalGroup throws ArgumentNullException.
        /// </summary>
        public CreateReserveErrorRequest(
            Guid reserveId,
            TerminalGroup terminalGroup,
            ErrorCode code,
            string message,
            string description,
            long timestamp,
            object additionalData = null)
                : base(code, message, description, additionalData, null)
        {
            ReserveId = reserveId;
            TerminalGroup = terminalGroup ?? throw new ArgumentNullException(nameof(terminalGroup));
            Timestamp = timestamp;
        }

        [DataMember(IsRequired = true)]
        public Guid ReserveId { get; }

        [DataMember(IsRequired = true)]
        public TerminalGroup TerminalGroup { get; }

        [DataMember(IsRequired = false)]
        public long Timestamp { get; }
    }
}
