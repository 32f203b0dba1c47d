using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

/// <summary>
/// Discount
/// </summary>
[DataContract]
[KnownDerivedType(typeof(RmsDiscount), "RMS", "type", true)]
[KnownDerivedType(typeof(BraratroCardDiscount), "braratroCard", "type")]
public abstract class Discount
{
}
