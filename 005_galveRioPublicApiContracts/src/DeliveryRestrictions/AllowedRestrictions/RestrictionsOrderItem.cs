/*
 * Describes an ordered product for a restriction check by id, product string, amount and
 * modifiers.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.DeliveryRestrictions.AllowedRestrictions
{
    [DataContract]
    public class RestrictionsOrderItem
    {
        public RestrictionsOrderItem(Guid id, string product, decimal amount, RestrictionsOrderItemModifier[] modifiers)
        {
            Id = id;
            // A null product throws ArgumentNullException, which matches its required contract
            // member.
            Product = product ?? throw new ArgumentNullException(nameof(product));
            Amount = amount;
            // A null modifiers array is replaced with an empty one, so Modifiers is never null
            // after construction and can be iterated without a check.
            Modifiers = modifiers ?? Array.Empty<RestrictionsOrderItemModifier>();
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        [DataMember(IsRequired = true)]
        public string Product { get; }

        /// <remarks>
        /// Если <see cref="Amount"/> = 0, то позиция не будет рассматриваться в проверке.
        /// </remarks>
        [DataMember(IsRequired = true)]
        public decimal Amount { get; }

        [DataMember(IsRequired = false)]
        public RestrictionsOrderItemModifier[] Modifiers { get; }
    }
}
