/*
 * Names the order parts an update can concern. The members are implicitly numbered 0 to 5 in
 * declaration order, so reordering them changes their values.
 */
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Errors
{
    [DataContract]
    public enum UpdatingEntity
    {
        [EnumMember]
        Items,

        [EnumMember]
        Combos,

        [EnumMember]
        Payments,

        [EnumMember]
        Discounts,

        [EnumMember]
        BraratroCardDiscounts,

        [EnumMember]
        Comment
    }
}
