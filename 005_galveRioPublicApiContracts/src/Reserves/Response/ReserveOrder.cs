/*
 * Extends the response-side order base with an optional menu id for an order held by a reserve.
 * Seventeen arguments go unchanged and in order to the base constructor, and only MenuId is stored
 * here. The guests info parameter is written with its namespace path, which picks the GuestsInfo
 * type from the deliveries response order namespace.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Deliveries.Response.Order;

namespace galveRio.PublicApi.Contracts.Reserves.Response
{
    [DataContract]
    public class ReserveOrder : OrderBase
    {
        public ReserveOrder(decimal sum, int number, string sourceKey, DateTime? whenBillPrinted, DateTime? whenClosed, Conception conception, Deliveries.Response.Order.GuestsInfo guestsInfo, OrderItem[] items, OrderCombo[] combos, PaymentItem[] payments, TipsPaymentItem[] tips, DiscountItem[] discounts, OrderType orderType, Guid terminalGroupId, decimal? processedPaymentsSum, LoyaltyInfo loyaltyInfo, ExternalData[] externalData, string menuId) : base(sum, number, sourceKey, whenBillPrinted, whenClosed, conception, guestsInfo, items, combos, payments, tips, discounts, orderType, terminalGroupId, processedPaymentsSum, loyaltyInfo, externalData)
        {
            MenuId = menuId;
        }
        
        /// <summary>
        /// Optional; stored without a null check.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string MenuId { get; }
    }
}
