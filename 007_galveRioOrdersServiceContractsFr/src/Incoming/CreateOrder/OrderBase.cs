using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Common;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    /// <summary>
    /// Content shared by order messages: dishes, combos, payments, tips, discounts and receipt
    /// details.
    /// </summary>
    [DataContract]
    public class OrderBase
    {
        public OrderBase(OrderItem[] items, Combo[] combos, Payment[] payments, TipsPayment[] tips, string sourceKey, DiscountsInfo discountsInfo, BraratroCard5Info braratroCard5Info, bool isTrustedPrices, Guid? orderTypeId, ChequeAdditionalInfo chequeAdditionalInfo, bool hasBraratroCardDiscounts, ExternalData[] externalData)
        {
            // Items is the only mandatory collection; an empty array is allowed, null throws.
            Items = items ?? throw new ArgumentNullException(nameof(items));
            // Every other collection and info object may be null, meaning not supplied.
            Combos = combos;
            Payments = payments;
            Tips = tips;
            SourceKey = sourceKey;
            DiscountsInfo = discountsInfo;
            BraratroCard5Info = braratroCard5Info;
            // True skips server price checks, so every item price must already be final.
            IsTrustedPrices = isTrustedPrices;
            OrderTypeId = orderTypeId;
            ChequeAdditionalInfo = chequeAdditionalInfo;
            // True keeps discount percentages from being reassigned to order items.
            HasBraratroCardDiscounts = hasBraratroCardDiscounts;
            ExternalData = externalData;
        }

        [DataMember(IsRequired = true)]
        public OrderItem[] Items { get; }

        [DataMember(IsRequired = false)]
        public Combo[] Combos { get; }

        [DataMember(IsRequired = false)]
        public Payment[] Payments { get; }

        [DataMember(IsRequired = false)]
        public TipsPayment[] Tips { get; }
        
        /// <summary>
        /// Deprecated.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string SourceKey { get; }

        [DataMember(IsRequired = false)]
        public DiscountsInfo DiscountsInfo { get; }

        [DataMember(IsRequired = false)]
        public BraratroCard5Info BraratroCard5Info { get; }

        /// <summary>
        /// Flag that indicates that all the prices are actual and must not be double-checked on the server (e.g. while syncing offline orders).   
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool IsTrustedPrices { get; }

        /// <summary>
        /// The concept of the source of orders and sales channels. Each organization may have its own types of order (for example, app, bot, pos, site).
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid? OrderTypeId { get; }

        [DataMember(IsRequired = false)]
        public ChequeAdditionalInfo ChequeAdditionalInfo { get; }

        /// <summary>
        /// Indicates whether the order contains discounts from an braratroCard Express or braratroCard 5.
        /// Setting to true disables reassignments of the discount percentage to order items.
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool HasBraratroCardDiscounts { get; }

        [DataMember(IsRequired = false)]
        public ExternalData[] ExternalData { get; }
    }
}
