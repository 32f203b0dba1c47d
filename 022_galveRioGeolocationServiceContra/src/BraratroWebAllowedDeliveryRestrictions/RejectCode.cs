/*
 * Lists the rejection reasons carried by RejectCause, serialized by member name; SumIsUnacceptable
 * is first, so it is the default value 0.
 */
using System.Runtime.Serialization;

namespace galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebAllowedDeliveryRestrictions
{
    [DataContract]

    public enum RejectCode
    {
        [EnumMember]
        SumIsUnacceptable,
        [EnumMember]
        DeliveryDateIsUnacceptable,
        [EnumMember]
        OutOfTerminalZone,
        [EnumMember]
        TerminalGroupNotActive,
        [EnumMember]
        OrderServiceTypeDisabled
    }
}
