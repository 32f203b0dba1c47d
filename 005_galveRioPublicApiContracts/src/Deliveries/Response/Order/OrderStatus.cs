using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    /// <summary>
    /// New is 0, so an unset status reads as New.
    /// </summary>
    [DataContract]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum OrderStatus
    {
        /// <summary>
        /// Новый
        /// </summary>
        [EnumMember]
        New = 0,

        /// <summary>
        /// К оплате
        /// </summary>
        [EnumMember]
        Bill = 1,

        /// <summary>
        /// Закрыт
        /// </summary>
        [EnumMember]
        Closed = 2,

        /// <summary>
        /// Удален
        /// </summary>
        [EnumMember]
        Deleted = 3,
    }
}
