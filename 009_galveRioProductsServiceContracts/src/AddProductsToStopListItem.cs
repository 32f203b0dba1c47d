/*
 * One immutable stop-list entry for a product, with an optional size and a decimal balance; all
 * three values are fixed by the constructor.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.ProductsService.Contracts.Front
{
    [DataContract]
    public class AddProductsToStopListItem
    {
        public AddProductsToStopListItem(Guid productId, Guid? sizeId, decimal balance)
        {
            ProductId = productId;
            SizeId = sizeId;
            Balance = balance;
        }

        [DataMember(IsRequired = true)]
        public Guid ProductId { get; }

        /// <summary>
        /// The only optional member; null passes through unchecked.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid? SizeId { get; }

        [DataMember(IsRequired = true)]
        public decimal Balance { get; }
    }
}
