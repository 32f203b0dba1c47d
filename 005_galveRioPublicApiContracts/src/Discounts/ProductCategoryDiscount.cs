/*
 * Mutable per-category discount made of a category id, its name and a percent. It is used as the
 * items of DiscountCardTypeInfo.ProductCategoryDiscounts.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Discounts
{
    [DataContract]
    public class ProductCategoryDiscount
    {
        /// <summary>
        /// No argument is checked, so a null CategoryName or any Percent value, including a
        /// negative one, is stored as given.
        /// </summary>
        public ProductCategoryDiscount (Guid categoryId, string categoryName, decimal percent)
        {
            CategoryId = categoryId;
            CategoryName = categoryName;
            Percent = percent;
        }

        [DataMember (IsRequired = true)]
        public Guid CategoryId { get; set; }

        [DataMember (IsRequired = true)]
        public string CategoryName { get; set; }

        [DataMember (IsRequired = true)]
        public decimal Percent { get; set; }
    }
}
