using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    /// <summary>
    /// Описание блюда и суммы указанной вручную.
    /// </summary>
    [DataContract]
    public sealed class PositionWithSum
    {
        /// <summary>
        /// Pairs a receipt position with a manually set sum. The sum is not sign-checked, and the
        /// id may be Guid.Empty.
        /// </summary>
        public PositionWithSum(Guid positionId, decimal sum)
        {
            PositionId = positionId;
            Sum = sum;
        }

        /// <summary>
        /// Номер позиции в чеке.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid PositionId { get; }

        /// <summary>
        /// Сумма, указанная вручную.
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal Sum { get; }
    }
}
