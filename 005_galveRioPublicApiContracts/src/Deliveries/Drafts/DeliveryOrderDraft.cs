/*
 * Draft form of a delivery order: every order field except the menu id is forwarded to the Order
 * base, which runs its own checks first, and the draft then adds a stricter price rule and a
 * required menu identifier. The order of construction matters, because the base rejects a null
 * items array before the price check here walks it.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Deliveries.Common;
using galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;
using OrderServiceType = galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder.OrderServiceType;

namespace galveRio.PublicApi.Contracts.Deliveries.Drafts
{
    [DataContract]
    public class DeliveryOrderDraft: Order
    {
        public DeliveryOrderDraft(Guid? id,
            string? externalNumber,
            DateTime? completeBefore,
            OrderItem[] items,
            Combo[] combos,
            Payment[] payments,
            TipsPayment[] tips,
            string phone,
            Guid? orderTypeId,
            OrderServiceType? orderServiceType,
            DeliveryPoint deliveryPoint,
            string? comment,
            Guests? guests,
            Guid? marketingSourceId,
            DiscountsInfo? discountsInfo,
            Customer? customer,
            BraratroCard5Info? braratroCard5Info,
            LoyaltyInfo? loyaltyInfo,
            string? sourceKey,
            ChequeAdditionalInfo? chequeAdditionalInfo,
            Guid? operatorId,
            ExternalData[]? externalData,
            string menuId,
            int? deliveryDuration,
            string? deliveryZone)
            : base(id,
                externalNumber,
                completeBefore,
                items,
                combos,
                payments,
                tips,
                phone,
                orderTypeId,
                orderServiceType,
                deliveryPoint,
                comment,
                guests,
                marketingSourceId,
                discountsInfo,
                customer,
                braratroCard5Info,
                loyaltyInfo,
                sourceKey,
                chequeAdditionalInfo,
                operatorId,
                externalData,
                deliveryDuration,
                deliveryZone)
        {

            // Only ProductOrderItem entries are checked, and each one must carry a Price; other
            // item kinds pass unchanged. For example, items holding one product priced 5 and one
            // product with no price throw ArgumentException, while an empty array passes.
            if (items.OfType<ProductOrderItem>().Any(item => !item.Price.HasValue))
                throw new ArgumentException("Product item price is required.");
            
            // This runs after the price check, so a draft missing both a price and a menu id
            // reports the price error.
            MenuId = menuId ?? throw new ArgumentNullException(nameof(menuId));
            
        }

        /// <summary>
        ///   Идентификатор меню в системе braratro.Biz
        /// </summary>
        [DataMember(IsRequired = true)]
        public string MenuId { get; }
    }
}
