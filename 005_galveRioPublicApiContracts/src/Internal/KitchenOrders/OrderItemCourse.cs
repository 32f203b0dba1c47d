/*
 * Serving course of an order item as integers: Default at -1, Vip at 0, and First to Tenth
 * matching 1 to 10. It has no string converter, so JSON carries these numbers.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.KitchenOrders
{
    /// <summary>
    /// Курсы
    /// <para>
    /// <see cref="https://ru.wikipedia.org/wiki/%D0%A1%D0%B5%D1%80%D0%B2%D0%B8%D1%80%D0%BE%D0%B2%D0%BA%D0%B0_%D0%BA_%D1%81%D1%82%D0%BE%D0%BB%D1%83"/>
    /// </para>
    /// </summary>
    [DataContract]
    public enum OrderItemCourse
    {
        /// <summary>
        /// Sits at -1, below Vip, so the zero default of the type is Vip, not Default.
        /// </summary>
        [EnumMember]
        Default = -1,
        /// <summary>
        /// Выдается до всех курсов
        /// </summary>
        [EnumMember]
        Vip = 0,
        [EnumMember]
        First = 1,
        [EnumMember]
        Second = 2,
        [EnumMember]
        Third = 3,
        [EnumMember]
        Fourth = 4,
        [EnumMember]
        Fifth = 5,
        [EnumMember]
        Sixth = 6,
        [EnumMember]
        Seventh = 7,
        [EnumMember]
        Eighth = 8,
        [EnumMember]
        Ninth = 9,
        [EnumMember]
        Tenth = 10
    }
}
