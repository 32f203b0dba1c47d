/*
 * Types a modifier held in GroupModifierInfo.ChildModifiers. It adds no members and forwards every
 * argument unchanged to SimpleModifierInfo, so it differs from a simple modifier only by type.
 * Unlike the base, hideIfDefaultAmount has no default value here, so callers must supply it.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Nomenclature
{
    [DataContract]
    public class ChildModifierInfo : SimpleModifierInfo
    {
        public ChildModifierInfo(
            System.Guid id,
            int? defaultAmount,
            int minAmount,
            int maxAmount,
            bool? required,
            bool? hideIfDefaultAmount,
            bool? splittable = null,
            int? freeOfChargeAmount = null
        ) : base(
                 id,
                 defaultAmount,
                 minAmount,
                 maxAmount,
                 required,
                 hideIfDefaultAmount,
                 splittable,
                 freeOfChargeAmount
            )
        {
        }
    }
}
