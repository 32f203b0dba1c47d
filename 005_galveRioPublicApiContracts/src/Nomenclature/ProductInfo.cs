/*
 * Describes one product: nutrition amounts in plain and Full variants, weight, group and category
 * links, prices per size, simple and group modifiers, images and sale options, on top of the
 * shared fields in AbstractProductTreeEntityInfo. The constructor passes id, name, code,
 * description, additionalInfo, tags, isDeleted and the SEO strings to the base, which null-checks
 * name, and then stores its own members. MeasureUnit and the four arrays throw
 * ArgumentNullException on null. An empty array is accepted, so a product with no modifiers passes
 * empty arrays.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Nomenclature
{
    [DataContract]
    public class ProductInfo : AbstractProductTreeEntityInfo
    {
        /// <summary>
        /// There are thirty-nine positional parameters, many of them nullable decimals or Guids of
        /// the same type, so swapped arguments compile silently. Named arguments at call sites keep
        /// each value aligned with its assignment below.
        /// </summary>
        public ProductInfo(
            decimal? fatAmount,
            decimal? proteinsAmount,
            decimal? carbohydratesAmount,
            decimal? energyAmount,
            decimal? fatFullAmount,
            decimal? proteinsFullAmount,
            decimal? carbohydratesFullAmount,
            decimal? energyFullAmount,
            decimal? weight,
            Guid? groupId,
            Guid? productCategoryId,
            string type,
            string measureUnit,
            SizePrice[] sizePrices,
            SimpleModifierInfo[] modifiers,
            GroupModifierInfo[] groupModifiers,
            string[] imageLinks,
            bool doNotPrintInCheque,
            Guid? parentGroup,
            int order,
            Guid id,
            string name,
            string code,
            string description,
            string additionalInfo,
            string[] tags,
            bool isDeleted,
            string seoDescription,
            string seoText,
            string seoKeywords,
            string seoTitle,
            OrderItemType orderItemType,
            Guid? modifierSchemaId,
            string modifierSchemaName,
            bool splittable,
            string fullNameEnglish,
            bool useBalanceForSell,
            bool canSetOpenPrice,
            string paymentSubject
        ) : base(id, name, code, description, additionalInfo, tags, isDeleted, seoDescription, seoText, seoKeywords, seoTitle)
        {
            FatAmount = fatAmount;
            ProteinsAmount = proteinsAmount;
            CarbohydratesAmount = carbohydratesAmount;
            EnergyAmount = energyAmount;
            FatFullAmount = fatFullAmount;
            ProteinsFullAmount = proteinsFullAmount;
            CarbohydratesFullAmount = carbohydratesFullAmount;
            EnergyFullAmount = energyFullAmount;
            Weight = weight;
            // GroupId and ParentGroup are both nullable Guids set from separate arguments. The
            // constructor does not require them to match, so callers must set each one.
            GroupId = groupId;
            ProductCategoryId = productCategoryId;
            Type = type;
            // Type may be null, but MeasureUnit is guarded. An empty string still passes.
            MeasureUnit = measureUnit ?? throw new ArgumentNullException(nameof(measureUnit));
            // These four arrays are the only collections guarded here. Tags, which goes to the
            // base, may be null.
            SizePrices = sizePrices ?? throw new ArgumentNullException(nameof(sizePrices));
            Modifiers = modifiers ?? throw new ArgumentNullException(nameof(modifiers));
            GroupModifiers = groupModifiers ?? throw new ArgumentNullException(nameof(groupModifiers));
            ImageLinks = imageLinks ?? throw new ArgumentNullException(nameof(imageLinks));
            DoNotPrintInCheque = doNotPrintInCheque;
            ParentGroup = parentGroup;
            Order = order;
            OrderItemType = orderItemType;
            ModifierSchemaId = modifierSchemaId;
            ModifierSchemaName = modifierSchemaName;
            Splittable = splittable;
            FullNameEnglish = fullNameEnglish;
            UseBalanceForSell = useBalanceForSell;
            CanSetOpenPrice = canSetOpenPrice;
            PaymentSubject = paymentSubject;
        }


        /// <summary>
        /// Members with a bare DataMember, like these nutrition values and the guarded arrays
        /// below, default to IsRequired false. They are optional in the contract, even though the
        /// arrays are never null on a constructed object.
        /// </summary>
        [DataMember]
        public decimal? FatAmount { get; }
        
        [DataMember]
        public decimal? ProteinsAmount { get; }
        
        [DataMember]
        public decimal? CarbohydratesAmount { get; }
        
        [DataMember]
        public decimal? EnergyAmount { get; }
        
        [DataMember]
        public decimal? FatFullAmount { get; }
        
        [DataMember]
        public decimal? ProteinsFullAmount { get; }
        
        [DataMember]
        public decimal? CarbohydratesFullAmount { get; }
        
        [DataMember]
        public decimal? EnergyFullAmount { get; }
        
        [DataMember]
        public decimal? Weight { get; }
        
        [DataMember]
        public Guid? GroupId { get; }
        
        [DataMember]
        public Guid? ProductCategoryId { get; }
        
        [DataMember]
        public string Type { get; }
        
        [DataMember(IsRequired = false)]
        public OrderItemType OrderItemType { get; }

        [DataMember(IsRequired = false)]
        public Guid? ModifierSchemaId { get; }
        
        [DataMember(IsRequired = false)]
        public string ModifierSchemaName { get; }
        
        /// <summary>
        /// Splittable here is a required plain bool. In the modifier types, Splittable is nullable
        /// and optional.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool Splittable { get; }

        [DataMember]
        public string MeasureUnit { get; }
        
        [DataMember]
        public SizePrice[] SizePrices { get; }
        
        [DataMember]
        public SimpleModifierInfo[] Modifiers { get; }

        [DataMember]
        public GroupModifierInfo[] GroupModifiers { get; }

        [DataMember]
        public string[] ImageLinks { get; }

        [DataMember]
        public bool DoNotPrintInCheque { get; }

        [DataMember]
        public Guid? ParentGroup { get; }
        
        /// <summary>
        /// Order is a plain int with no range check, so negative values, or the same value on
        /// several products, are stored as given.
        /// </summary>
        [DataMember]
        public int Order { get; }

        [DataMember]
        public string FullNameEnglish { get; }

        [DataMember(IsRequired = true)]
        public bool UseBalanceForSell { get; }
        
        [DataMember(IsRequired = true)]
        public bool CanSetOpenPrice { get; }

        /// <summary>
        /// EmitDefaultValue = false drops PaymentSubject from serialized output when it is null. It
        /// is the only member in this class written that way.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string PaymentSubject { get; }
    }
}
