using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    /// <summary>
    /// The "type" key picks RmsDiscount or BraratroCardDiscount; a missing tag reads as RmsDiscount.
    /// </summary>
    [DataContract]
    [KnownDerivedType(typeof(RmsDiscount), "RMS", "type", true)]
    [KnownDerivedType(typeof(BraratroCardDiscount), "braratroCard", "type")]
    public abstract class Discount
    {
    }
}
