using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    /// <summary>
    /// Numbers rise with the item's progress from added to served. Added is 0, so an unset status
    /// reads as Added.
    /// </summary>
    [DataContract]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum OrderItemStatus
    {
        /// <summary>
        /// Новый, только что добавленный
        /// </summary>
        [EnumMember]
        Added = 0,

        /// <summary>
        /// Отпечатан на принтер заказа
        /// </summary>
        [EnumMember]
        PrintedNotCooking = 1,

        /// <summary>
        /// Позиция заказа готовится
        /// </summary>
        [EnumMember]
        CookingStarted = 2,

        /// <summary>
        /// Позиция заказа приготовлена
        /// </summary>
        [EnumMember]
        CookingCompleted = 3,

        /// <summary>
        /// Выдано
        /// </summary>
        [EnumMember]
        Served = 4
    }
}
