/*
 * Names the kinds of entity an event can concern. They are data-contract enum members that
 * Json.NET writes as their names, not as numbers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace galveRio.TransportService.Contracts
{
    [DataContract]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum EventEntityType
    {
        /// <summary>
        /// Values start at 1, so the default value 0 is not a named member.
        /// </summary>
        [EnumMember]
        PaymentTypes = 1,
        [EnumMember]
        Discounts = 2,
        [EnumMember]
        Regions = 3,
        [EnumMember]
        Cities = 4,
        [EnumMember]
        Streets = 5,
        [EnumMember]
        Employees = 6,
        [EnumMember]
        Nomenclature = 7,
        [EnumMember]
        OrderTypes = 8,
        [EnumMember]
        DeliveryRestrictions = 9,
        [EnumMember]
        MarketingSources = 10,
    }
}
