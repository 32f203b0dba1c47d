/*
 * Describes a single modifier, identified by Guid, with amount limits and optional flags;
 * ChildModifierInfo derives from it without adding members. The constructor stores every argument
 * unchecked and does not compare MinAmount, MaxAmount and DefaultAmount, so, for example, min 2,
 * max 1 and default 5 are kept as given. The last three parameters default to null; default for
 * bool? is null.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Nomenclature
{
    [DataContract]
    public class SimpleModifierInfo
    {
        public SimpleModifierInfo(
            Guid id,
            int? defaultAmount,
            int minAmount,
            int maxAmount,
            bool? required,
            bool? hideIfDefaultAmount = default,
            bool? splittable = null,
            int? freeOfChargeAmount = null
        )
        {
            Id = id;
            DefaultAmount = defaultAmount;
            MinAmount = minAmount;
            MaxAmount = maxAmount;
            Required = required;
            HideIfDefaultAmount = hideIfDefaultAmount;
            Splittable = splittable;
            FreeOfChargeAmount = freeOfChargeAmount;
        }
        
        [DataMember(IsRequired = true)]
        public Guid Id { get; }
        
        [DataMember(IsRequired = false)]
        public int? DefaultAmount { get; }

        [DataMember(IsRequired = true)]
        public int MinAmount { get; }

        [DataMember(IsRequired = true)]
        public int MaxAmount { get; }

        [DataMember(IsRequired = false)]
        public bool? Required { get; }

        [DataMember(IsRequired = false)]
        public bool? HideIfDefaultAmount { get; }

        [DataMember(IsRequired = false)]
        public bool? Splittable { get; }

        [DataMember(IsRequired = false)]
        public int? FreeOfChargeAmount { get; }
    }
}
