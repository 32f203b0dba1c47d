using System.Runtime.Serialization;
using galveRio.Common.Contracts;
using galveRio.OrdersService.Contracts.Front.Common;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
    /// <summary>
    /// Customer of a delivery order. The "type" key picks RegularCustomer or AnonymousCustomer; a
    /// missing tag reads as RegularCustomer.
    /// </summary>
    [DataContract]
    [KnownDerivedType(typeof(RegularCustomer), CustomerType.Regular, CustomerType.PropertyName, true)]
    [KnownDerivedType(typeof(AnonymousCustomer), CustomerType.Anonymous, CustomerType.PropertyName)]
    public abstract class Customer
    {
        protected Customer()
        {
        }
    }
}
