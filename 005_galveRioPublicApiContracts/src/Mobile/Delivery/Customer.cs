/*
 * Abstract base for a delivery customer. Attributes pair RegularCustomer with "regular" and
 * AnonymousCustomer with "one-time", both under "type".
 */
using galveRio.Common.Contracts;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Mobile.Delivery
{
    /// <summary>
    /// Информация о заказчике.
    /// </summary>
    [DataContract]
    [KnownDerivedType(typeof(RegularCustomer), "regular", "type", true)]
    [KnownDerivedType(typeof(AnonymousCustomer), "one-time", "type")]
    public abstract class Customer
    {
        /// <summary>
        /// Protected, so only subclasses can create instances.
        /// </summary>
        protected Customer()
        {
        }
    }
}
