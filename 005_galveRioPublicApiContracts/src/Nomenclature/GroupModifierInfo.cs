/*
 * Describes a group of modifiers on a product, with amount limits for the group and an array of
 * ChildModifierInfo entries. ChildModifiers must be non-null, though an empty array passes. The
 * constructor does not check that MinAmount is at most MaxAmount, or that DefaultAmount lies
 * between them, so a group with min 3 and max 1 is stored as given. The last four parameters
 * default to null, so callers may leave them out.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Nomenclature
{
    [DataContract]
    public class GroupModifierInfo
    {
        public GroupModifierInfo(
            Guid id,
            int minAmount,
            int maxAmount,
            bool? required,
            bool? childModifiersHaveMinMaxRestrictions,
            ChildModifierInfo[] childModifiers,
            bool? hideIfDefaultAmount = null,
            int? defaultAmount = null,
            bool? splittable = null,
            int? freeOfChargeAmount = null
        )
        {
            Id = id;
            MinAmount = minAmount;
            MaxAmount = maxAmount;
            Required = required;
            ChildModifiersHaveMinMaxRestrictions = childModifiersHaveMinMaxRestrictions;
            ChildModifiers = childModifiers ?? throw new ArgumentNullException(nameof(childModifiers));
            HideIfDefaultAmount = hideIfDefaultAmount;
            DefaultAmount = defaultAmount;
            Splittable = splittable;
            FreeOfChargeAmount = freeOfChargeAmount;
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        [DataMember(IsRequired = true)]
        public int MinAmount { get; }

        [DataMember(IsRequired = true)]
        public int MaxAmount { get; }

        /// <summary>
        /// Here Required is marked required in the contract even though its type is nullable.
        /// SimpleModifierInfo.Required, by contrast, is optional.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool? Required { get; }

        [DataMember(IsRequired = false)]
        public bool? ChildModifiersHaveMinMaxRestrictions { get; }

        [DataMember(IsRequired = true)]
        public ChildModifierInfo[] ChildModifiers { get; }
        
        [DataMember(IsRequired = false)]
        public bool? HideIfDefaultAmount { get; }
        
        [DataMember(IsRequired = false)]
        public int? DefaultAmount { get; }

        [DataMember(IsRequired = false)]
        public bool? Splittable { get; }

        [DataMember(IsRequired = false)]
        public int? FreeOfChargeAmount { get; }
    }
}
