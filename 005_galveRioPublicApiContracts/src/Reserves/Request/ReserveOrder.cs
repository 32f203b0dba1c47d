/*
 * Extends the request-side order base with an optional menu id for an order attached to a reserve.
 * Every other argument goes unchanged to the base constructor in the same order, and MenuId alone
 * is stored here, without a null check.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Deliveries.Common;
using galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

namespace galveRio.PublicApi.Contracts.Reserves.Request
{
    [DataContract]
    public class ReserveOrder : OrderBase
    {
        public ReserveOrder(OrderItem[] items, Combo[] combos, Payment[] payments, TipsPayment[] tips, string sourceKey, DiscountsInfo discountsInfo, BraratroCard5Info braratroCard5Info, LoyaltyInfo loyaltyInfo, Guid? orderTypeId, ChequeAdditionalInfo chequeAdditionalInfo, ExternalData[] externalData, string menuId) : base(items, combos, payments, tips, sourceKey, discountsInfo, braratroCard5Info, loyaltyInfo, orderTypeId, chequeAdditionalInfo, externalData)
        {
            MenuId = menuId;
        }
        
        /// <summary>
        /// Optional and get-only, so it is fixed once the constructor has run.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string MenuId { get; }
    }
}
