/*
 * Binds a Price to a size. A null SizeId is allowed, while a null Price throws
 * ArgumentNullException, although the contract marks both members required.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Nomenclature
{
    [DataContract]
    public class SizePrice
    {
        public SizePrice(
            Guid? sizeId,
            Price price)
        {
            SizeId = sizeId;
            Price = price ?? throw new ArgumentNullException(nameof(price));
        }


        [DataMember(IsRequired = true)]
        public Guid? SizeId { get; }

        [DataMember(IsRequired = true)]
        public Price Price { get; }
    }
}
