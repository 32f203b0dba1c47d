/*
 * Service type for order creation, numbered 0 and 1, unlike the Deliveries.Common OrderServiceType
 * where DeliveryByCourier is 1; casting numbers between them mismatches.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder
{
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

    }
}
