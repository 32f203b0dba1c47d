/*
 * Immutable data-contract message that names one order to remove for a given terminal group and
 * carries a version timestamp. The values are set once in the constructor and exposed through
 * getter-only properties.
 */
using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Outcoming.Common;

namespace galveRio.OrdersService.Contracts.Front.Outcoming
{
    [DataContract]
    public sealed class DeleteOrderRequest
    {
        /// <summary>
        /// Performs no validation; each argument is stored exactly as passed.
        /// </summary>
        public DeleteOrderRequest(Guid orderId, TerminalGroup terminalGroup, long timestamp)
        {
            OrderId = orderId;
            TerminalGroup = terminalGroup;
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
        public TerminalGroup TerminalGroup { get; }

        /// <summary>
        /// елемент версионности (накатывается на сервере)
        /// </summary>
        [DataMember(IsRequired = true)]
        public long Timestamp { get; }
    }
}
