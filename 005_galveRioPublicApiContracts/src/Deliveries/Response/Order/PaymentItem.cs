using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    /// <summary>
    /// Описание платежа.
    /// </summary>
    [DataContract]
    public class PaymentItem
    {
        /// <summary>
        /// Only paymentType is null-checked. The Is* flags are independent booleans with no
        /// cross-checks, so any combination, such as external and preliminary together, is
        /// accepted. Sum is not sign-checked.
        /// </summary>
        public PaymentItem(PaymentType paymentType, decimal sum, bool isPreliminary, bool isExternal, bool isProcessedExternally, bool isFiscalizedExternally, bool isPrepay)
        {
            PaymentType = paymentType ?? throw new ArgumentNullException(nameof(paymentType));
            Sum = sum;
            IsPreliminary = isPreliminary;
            IsExternal = isExternal;
            IsProcessedExternally = isProcessedExternally;
            IsFiscalizedExternally = isFiscalizedExternally;
            // IsPrepay is a plain bool, so when it is not set it reads false rather than absent.
            IsPrepay = isPrepay;
        }

        /// <summary>
        /// Тип платежа.
        /// </summary>
        [DataMember(IsRequired = true)]
        public PaymentType PaymentType { get; }

        /// <summary>
        /// Сумма платежа в валюте braratro.
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal Sum { get; }

        /// <summary>
        /// Предварительный ли платеж.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool IsPreliminary { get; }

        /// <summary>
        /// Внешний ли это платеж (заблокированная на карте гостя сумма).
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool IsExternal { get; }

        /// <summary>
        /// Производилась ли оплата картой с использованием внешнего эквайринга.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool IsProcessedExternally { get; }

        /// <summary>
        /// Производилась ли печать чека через внешний фискальный накопитель.
        /// </summary>
        [DataMember(IsRequired = false)]
        [AllowedFromVersion(7, 6, 3)]
        public bool IsFiscalizedExternally { get; }

        /// <summary>
        /// Только для предоплаченных заказов. Признак внесения платежа через платформу внешнего приема платежей. 
        /// </summary>
        [DataMember(IsRequired = true)]
        [AllowedFromVersion(7, 7, 6)]
        public bool IsPrepay { get; }
    }
}
