/*
 * Data-contract error report tied to one order and terminal group, built on ErrorInfo. The error
 * code, message, description and optional extra data go to the base constructor. This class adds
 * the order Guid, the terminal group and a version timestamp.
 */
using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Outcoming.Common;
using galveRio.OrdersService.Contracts.Front.Outcoming.Errors;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming
{
    [DataContract]
    public sealed class OrderErrorRequest : ErrorInfo
    {
        /// <summary>
        /// additionalData defaults to null, so callers may omit it; message and description may
        /// also be null.
        /// </summary>
        public OrderErrorRequest(
            Guid orderId,
            [NotNull] TerminalGroup terminalGroup,
            ErrorCode code,
            [CanBeNull] string message,
            [CanBeNull] string description,
            long timestamp,
            [CanBeNull] object additionalData = null
        )
            : base(code, message, description, additionalData)
        {
            OrderId = orderId;
            // A null terminal group throws ArgumentNullException after the base class has already
            // been initialised.
            TerminalGroup = terminalGroup ?? throw new ArgumentNullException(nameof(terminalGroup));
            Timestamp = timestamp;
        }

        /// <summary>
        /// идентификатор заказа
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid OrderId { get; }

        /// <summary>
        /// идентификатор группы терминалов
        /// </summary>
        [DataMember(IsRequired = true)]
        [NotNull]
        public TerminalGroup TerminalGroup { get; }

        /// <summary>
        /// елемент версионности (накатывается на сервере)
        /// </summary>
        [DataMember(IsRequired = false)]
        public long Timestamp { get; }
    }
}
