/*
 * Outcome kinds of an update check, used as the keys of the error counters, each serialized as an
 * enum member.
 */
using System.Runtime.Serialization;

namespace galveRio.TransportService.Contracts.Front
{
    [DataContract]
    public enum FrontCheckUpdatesErrorType
    {
        [EnumMember]
        Ok,
        [EnumMember]
        Exception,
        [EnumMember]
        StatusCode,
        [EnumMember]
        Timeout,
        [EnumMember]
        ProtocolViolation,
    }
}
