using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    /// <summary>
    /// Описание количества гостей.
    /// </summary>
    [DataContract]
    public sealed class GuestsInfo
    {
        /// <summary>
        /// Count is unsigned, so a negative guest count cannot be built, but zero is accepted. No
        /// other check is made on either value.
        /// </summary>
        public GuestsInfo(uint count, bool splitBetweenPersons)
        {
            Count = count;
            SplitBetweenPersons = splitBetweenPersons;
        }

        /// <summary>
        /// Количество гостей/персон.
        /// </summary>
        [DataMember(IsRequired = true)]
        public uint Count { get; }

        /// <summary>
        /// Сумма должна быть разделена между персонами.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool SplitBetweenPersons { get; }
    }
}
