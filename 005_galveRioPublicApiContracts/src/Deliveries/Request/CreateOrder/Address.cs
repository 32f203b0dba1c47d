using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

/// <summary>
/// Address of the order
/// </summary>
[DataContract]
[KnownDerivedType(typeof(AddressLegacy), "legacy", "type", true)]
[KnownDerivedType(typeof(AddressCity), "city", "type")]
public class Address
{
}
