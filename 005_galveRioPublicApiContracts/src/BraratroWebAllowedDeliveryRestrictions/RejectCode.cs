using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.PublicApi.Contracts.BraratroWebAllowedDeliveryRestrictions
{
    /// <summary>
    /// Коды невозможности заказа на определённое время.
    /// Отдаются, когда в RejectMessage в информации о регионе на определённую дату заполнен код вместо текста.
    /// </summary>
    [DataContract]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum RejectCode
    {
        /// <summary>
        /// Сумма заказа не подходит для доставки в определённый день или область
        /// </summary>
        [EnumMember]
        SumIsUnacceptable = 0,

        /// <summary>
        /// Доставка в определённый день невозможна в выбранную область
        /// </summary>
        [EnumMember]
        DeliveryDateIsUnacceptable = 1,

        ///<summary>
        /// Невозможно создать заказ. 
        /// Адрес доставки не обслуживается данной производственной точкой.
        ///</summary>
        [EnumMember]
        OutOfTerminalZone = 2,

        /// <summary>
        /// Невозможно создать заказ. 
        /// Производственная точка, обслуживающая адрес доставки, неактивна или не принимает заказы из магазина.
        /// </summary>
        [EnumMember]
        TerminalGroupNotActive = 3
    }
}
