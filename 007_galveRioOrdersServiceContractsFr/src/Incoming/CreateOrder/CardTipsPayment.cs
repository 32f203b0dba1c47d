/*
 * Tips paid by card, chosen by "Card" in the paymentTypeKind discriminator of TipsPayment. Card
 * details travel in three optional strings of its own instead of in payment additional data.
 */
using galveRio.OrdersService.Contracts.Front.Common;
using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    [DataContract]
    public sealed class CardTipsPayment : TipsPayment
    {
        /// <summary>
        /// Ctr
        /// </summary>
        /// <param name="number">Card payment reference number (RRN)</param>
        public CardTipsPayment(decimal sum, Guid paymentTypeId, Guid tipsTypeId, bool isProcessedExternally, string number, bool isFiscalizedExternally, bool isPrepay, string customData, string cardType) : base(sum, paymentTypeId, tipsTypeId, isProcessedExternally, null, isFiscalizedExternally, isPrepay)
        {
            // The base always receives null additional data. Number, CustomData and CardType are
            // stored unchecked, so any of them may be null or empty.
            Number = number;
            CustomData = customData;
            CardType = cardType;
        }
        
        /// <summary>
        /// Card payment reference number (RRN)
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Number { get; }
        /// <summary>
        /// An optional free-form string with no validation, serialized only as a plain data member.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string CustomData { get; }
        [DataMember(IsRequired = false)]
        public string CardType { get; }
    }
}
