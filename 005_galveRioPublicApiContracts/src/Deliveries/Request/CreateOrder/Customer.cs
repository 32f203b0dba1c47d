using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

/// <summary>
/// Order customer
/// </summary>
[DataContract]
[KnownDerivedType(typeof(RegularCustomer), "regular", "type", true)]
[KnownDerivedType(typeof(AnonymousCustomer), "one-time", "type")]
public abstract class Customer
{
}
