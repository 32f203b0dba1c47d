using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.PublicApi.Contracts.BraratroWebAllowedDeliveryRestrictions
{
    /// <summary>
    /// Common is 2 here but 0 in Deliveries.Common.OrderServiceType. Courier and pickup match
    /// CreateOrder's 0 and 1.
    /// </summary>
    [DataContract]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum OrderServiceType
    {
        /// <summary>
        /// Доставка курьером
        /// </summary>
        [EnumMember]
        DeliveryByCourier = 0,
        /// <summary>
        /// Самовывоз
        /// </summary>
        [EnumMember]
        DeliveryByClient = 1,

        /// <summary>
        /// Не учитывается во внутренней логице!
        /// </summary>
        [EnumMember]
        Common = 2
    }
}
