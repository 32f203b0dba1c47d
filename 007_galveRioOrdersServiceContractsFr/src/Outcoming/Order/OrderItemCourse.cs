/*
 * Course that an order item belongs to.
 */
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
    [DataContract]
    public enum OrderItemCourse
    {
        /// <summary>
        /// Default is -1, so Vip takes 0 and becomes the enum's default value. First is 1, and the
        /// values count up to Tenth at 10.
        /// </summary>
        [EnumMember]
        Default = -1,
        [EnumMember]
        Vip,
        [EnumMember]
        First,
        [EnumMember]
        Second,
        [EnumMember]
        Third,
        [EnumMember]
        Fourth,
        [EnumMember]
        Fifth,
        [EnumMember]
        Sixth,
        [EnumMember]
        Seventh,
        [EnumMember]
        Eighth,
        [EnumMember]
        Ninth,
        [EnumMember]
        Tenth
    }
}
