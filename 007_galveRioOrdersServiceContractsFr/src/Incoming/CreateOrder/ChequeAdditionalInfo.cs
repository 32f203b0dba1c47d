using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    [DataContract]
    public class ChequeAdditionalInfo
    {
        /// <summary>
        /// Only this constructor enforces the channel rule. DataContractSerializer creates objects
        /// without calling constructors, so a deserialized instance can have no channel selected.
        /// </summary>
        public ChequeAdditionalInfo(bool needReceipt, bool needSms, string email, string settlementPlace)
        {
            // Если не указан ни один канал отправки чека (печать, email, sms) - заказ не принимается.
            if (!needReceipt && !needSms && String.IsNullOrEmpty(email))
            {
                // An empty email counts as absent, but a whitespace-only email passes this check.
                throw new ArgumentException(
                    "At least one kind of receipt must be selected: paper, sms or email. Specify email address or set 'needSms' for e-receipt or set 'needReceipt' to true for printing a paper receipt.");
            }

            this.NeedReceipt = needReceipt;
            this.NeedSms = needSms;
            this.Email = email;
            // SettlementPlace is not validated and may be null or empty.
            this.SettlementPlace = settlementPlace;
        }

        /// <summary>
        /// Определяет необходимость печати чека для заказа в ресторане.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool NeedReceipt { get; }

        /// <summary>
        /// Определяет необходимость отправки электронного чека посредством SMS сообщения.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool NeedSms { get; }

        /// <summary>
        /// Адрес электронной почты, на который отправляется электронный чек.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Email { get; }

        /// <summary>
        /// Адрес расчетов.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string SettlementPlace { get; }
    }
}
