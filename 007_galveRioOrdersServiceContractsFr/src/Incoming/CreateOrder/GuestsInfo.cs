/*
 * Guest count and the IsSplitBetweenPersons flag. Count is not checked, so zero or negative counts
 * are stored as given.
 */
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    [DataContract]
    public class GuestsInfo
    {
        public GuestsInfo(int count, bool isSplitBetweenPersons)
        {
            Count = count;
            IsSplitBetweenPersons = isSplitBetweenPersons;
        }

        [DataMember(IsRequired = true)]
        public int Count { get; }

        [DataMember(IsRequired = true)]
        public bool IsSplitBetweenPersons { get; }
    }
}
