/*
 * Identifies one product, and optionally a size, to take off the stop list; unlike the add entry
 * it carries no balance.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.ProductsService.Contracts.Front
{
    [DataContract]
    public class RemoveProductsFromStopListItem
    {
        public RemoveProductsFromStopListItem(Guid productId, Guid? sizeId)
        {
            ProductId = productId;
            SizeId = sizeId;
        }

        [DataMember(IsRequired = true)]
        public Guid ProductId { get; }

        /// <summary>
        /// Optional; a null size is stored unchecked.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid? SizeId { get; }
    }
}
