using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.DeliveryRestrictions
{
    /// <summary>
    /// DoNotUse is 0, so an unset mode means no restrictions. JSON carries numbers by default.
    /// </summary>
    [DataContract]
    public enum DeliveryRestrictionsMode
    {
        /// <summary>
        /// Не использовать ограничения район-улица.
        /// </summary>
        [EnumMember]
        DoNotUse = 0,
        
        /// <summary>
        /// Ограничения по полигонам
        /// </summary>
        [EnumMember]
        MapPolygons = 1,
        
        /// <summary>
        /// Ограничения заданы диапазонами домов в таблице ограничений.
        /// </summary>
        [EnumMember]
        ManuallyDefined = 2
    }
}
