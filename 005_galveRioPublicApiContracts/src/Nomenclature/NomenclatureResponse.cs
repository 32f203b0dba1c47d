/*
 * Returns an organization's nomenclature: product groups, categories, products and sizes, plus a
 * revision number and the CorrelationId of the request. Each of the four arrays is required and
 * null-checked in the constructor, so a response with nothing to report must pass empty arrays
 * rather than null. ProductInfo carries GroupId, ProductCategoryId and SizePrice.SizeId Guids of
 * the same kinds as the Ids in Groups, ProductCategories and Sizes, so these arrays are read
 * together.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Nomenclature
{
    [DataContract]
    public class NomenclatureResponse : IWithCorrelationId
    {
        public NomenclatureResponse(
            Guid correlationId,
            ProductsGroupInfo[] groups,
            ProductCategoryInfo[] productCategories,
            ProductInfo[] products, 
            Size[] sizes,
            long revision)
        {
            CorrelationId = correlationId;
            Groups = groups ?? throw new ArgumentNullException(nameof(groups));
            ProductCategories = productCategories ?? throw new ArgumentNullException(nameof(productCategories));
            Products = products ?? throw new ArgumentNullException(nameof(products));
            Sizes = sizes ?? throw new ArgumentNullException(nameof(sizes));
            Revision = revision;
        }
        
        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }

        [DataMember(IsRequired = true)]
        public ProductsGroupInfo[] Groups { get; }

        [DataMember(IsRequired = true)]
        public ProductCategoryInfo[] ProductCategories { get; }

        [DataMember(IsRequired = true)]
        public ProductInfo[] Products { get; }

        [DataMember(IsRequired = true)]
        public Size[] Sizes { get; }

        [DataMember(IsRequired = true)]
        public long Revision { get; }
    }
}
