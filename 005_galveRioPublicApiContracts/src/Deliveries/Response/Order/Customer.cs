/*
 * Abstract base for order customers with no members of its own. Its attributes tie RegularCustomer
 * to "regular", marked as the default, and AnonymousCustomer to "one-time".
 */
using galveRio.Common.Contracts;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    [DataContract]
    [KnownDerivedType(typeof(RegularCustomer), "regular", "type", isDefault: true)]
    [KnownDerivedType(typeof(AnonymousCustomer), "one-time", "type")]
    public abstract class Customer
    {
    }
}
