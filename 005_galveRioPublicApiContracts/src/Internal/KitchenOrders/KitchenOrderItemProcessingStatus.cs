using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.KitchenOrders
{
    [DataContract]
    public enum KitchenOrderItemProcessingStatus
    {
        /// <summary>
        /// Не стартовала обработка
        /// </summary>
        [EnumMember]
        Idle = 0,
        /// <summary>
        /// Stages 1 to 4 sit between Idle (0) and Processed (5). JSON carries these numbers by
        /// default.
        /// </summary>
        [EnumMember]
        Processing1 = 1,
        [EnumMember]
        Processing2 = 2,
        [EnumMember]
        Processing3 = 3,
        [EnumMember]
        Processing4 = 4,
        [EnumMember]
        /// <summary>
        /// Обработано, может быть передано на выдачу
        /// </summary>
        Processed = 5,
        [EnumMember]
        /// <summary>
        /// Выдано
        /// </summary>
        Served = 6
    }
}
