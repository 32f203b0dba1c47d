/*
 * Carries an error about creating an order. It adds the order id, terminal group and a timestamp
 * to the code, message, description, optional extra data and reason that ErrorInfo holds.
 */
using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Outcoming.Common;
using galveRio.OrdersService.Contracts.Front.Outcoming.Errors;

namespace galveRio.OrdersService.Contracts.Front.Outcoming
{
    [DataContract]
    public sealed class CreateOrderErrorRequest : ErrorInfo
    {
        public CreateOrderErrorRequest(
            Guid orderId,
            TerminalGroup terminalGroup,
            ErrorCode code,
            string message,
            string description,
            long timestamp,
            object additionalData = null,
            string errorReason = null)
                : base(code, message, description, additionalData, errorReason)
        {
            OrderId = orderId;
            // A null terminal group throws ArgumentNullException here, after the base constructor
            // has already stored the error fields.
            TerminalGroup = terminalGroup ?? throw new ArgumentNullException(nameof(terminalGroup));
            Timestamp = timestamp;
        }

        [DataMember(IsRequired = true)]
        public Guid OrderId { get; }

        [DataMember(IsRequired = true)]
        public TerminalGroup TerminalGroup { get; }

        /// <summary>
        /// Optional in the contract, unlike OrderId and TerminalGroup.
        /// </summary>
        [DataMember(IsRequired = false)]
        public long Timestamp { get; }
    }
}
