/*
 * Announces that a reservation was deleted, identifying it by reserve id and terminal group and
 * stamping it with a time value.
 */
using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Outcoming.Common;

namespace galveRio.OrdersService.Contracts.Front.Outcoming
{
    [DataContract]
    public sealed class DeleteReserveRequest
    {
        public DeleteReserveRequest(
            Guid reserveId,
            TerminalGroup terminalGroup,
            long timestamp)
        {
            ReserveId = reserveId;
            TerminalGroup = terminalGroup;
            Timestamp = timestamp;
        }

        [DataMember(IsRequired = true)]
        public Guid ReserveId { get; }

        [DataMember(IsRequired = true)]
        public TerminalGroup TerminalGroup { get; }

        /// <summary>
        /// Required here, unlike the optional Timestamp on the error requests.
        /// </summary>
        [DataMember(IsRequired = true)]
        public long Timestamp { get; }
    }
}
