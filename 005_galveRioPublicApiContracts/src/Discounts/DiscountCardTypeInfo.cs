using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Discounts
{
    /// <summary>
    /// Description of a discount type with its percent, category rules and how it can be applied.
    /// </summary>
    [DataContract]
    public class DiscountCardTypeInfo
    {
        /// <summary>
        /// Only productCategoryDiscounts is checked for null; pass an empty array when there are no
        /// category discounts.
        /// </summary>
        public DiscountCardTypeInfo(
            Guid id, 
            string name, 
            decimal percent, 
            bool isCategorisedDiscount, 
            ProductCategoryDiscount[] productCategoryDiscounts, 
            string comment, 
            bool canBeAppliedSelectively, 
            decimal? minOrderSum, 
            DiscountCardMode mode, 
            decimal sum, 
            bool canApplyByCardNumber, 
            bool isManual, 
            bool isCard, 
            bool isAutomatic, 
            bool isDeleted)
        {
            Id = id;
            Name = name;
            Percent = percent;
            IsCategorisedDiscount = isCategorisedDiscount;
            ProductCategoryDiscounts = productCategoryDiscounts ?? throw new ArgumentNullException(nameof(productCategoryDiscounts));
            Comment = comment;
            CanBeAppliedSelectively = canBeAppliedSelectively;
            // Optional; null means no minimum order sum is set.
            MinOrderSum = minOrderSum;
            Mode = mode;
            Sum = sum;
            CanApplyByCardNumber = canApplyByCardNumber;
            IsManual = isManual;
            IsCard = isCard;
            IsAutomatic = isAutomatic;
            IsDeleted = isDeleted;
        }


        /// <summary>
        /// Id
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        /// Имя
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Name { get; }

        /// <summary>
        /// Процент
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal Percent { get; }

        /// <summary>
        /// Скидка по категориям
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool IsCategorisedDiscount { get; } 

        /// <summary>
        /// Скидки по категориям
        /// </summary>
        [DataMember(IsRequired = true)]
        public ProductCategoryDiscount[] ProductCategoryDiscounts { get; }

        /// <summary>
        /// Комментарий (внутренний)
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Comment { get; }

        /// <summary>
        /// Можно ли применять скидку выборочно
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool CanBeAppliedSelectively { get; }

        /// <summary>
        /// Мин сумма заказа
        /// </summary>
        [DataMember(IsRequired = false)]
        public decimal? MinOrderSum { get; }

        /// <summary>
        /// Mode
        /// </summary>
        [DataMember(IsRequired = true)]
        public DiscountCardMode Mode { get; }

        /// <summary>
        /// Sum
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal Sum { get; }

        /// <summary>
        /// Возможно ли применить карту по номеру, если включена система лояльности
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool CanApplyByCardNumber { get; }

        /// <summary>
        /// This type of discounts can be applied maually
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool IsManual { get; }

        /// <summary>
        /// This type of discounts can be applied by card
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool IsCard { get; }

        /// <summary>
        /// This type of discounts is automatic
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool IsAutomatic { get; }

        /// <summary>
        /// Признак того, что удален. false по умолчанию.
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool IsDeleted { get; set; }
    }
}
