/*
 * Describes a modifier on a restriction-check item by id, product string and amount.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.DeliveryRestrictions.AllowedRestrictions
{
    [DataContract]
    public class RestrictionsOrderItemModifier
    {
        public RestrictionsOrderItemModifier(Guid id, string product, decimal amount)
        {
            Id = id;
            // A null product throws ArgumentNullException even though the member is marked
            // optional in the contract, so every instance built through this constructor carries a
            // product.
            Product = product ?? throw new ArgumentNullException(nameof(product));
            Amount = amount;
        }
        
        [DataMember(IsRequired = true)]
        public Guid Id { get; }
        
        [DataMember(IsRequired = false)]
        public string Product { get; }
        
        /// <remarks>
        /// Если <see cref="Amount"/> = 0, то позиция не будет рассматриваться в проверке.
        /// </remarks>
        [DataMember(IsRequired = true)]
        public decimal Amount { get; }
    }
}
