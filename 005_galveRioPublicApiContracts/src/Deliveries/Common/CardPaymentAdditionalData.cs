namespace galveRio.PublicApi.Contracts.Deliveries.Common
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Net;
    using System.Runtime.Serialization;
    using galveRio.Common.Contracts;
    using JetBrains.Annotations;

    /// <summary>
    /// Дополнительная инфорация об оплате готовыми данными для процессинга.
    /// </summary>
    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class CardPaymentAdditionalData : PaymentAdditionalData
    {
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="customData">Кастомные данные для банка-процессора.</param>
        public CardPaymentAdditionalData(string customData)
        {
            // Хардкод, т. к. фиксированный и не будет меняться, а отправлять его по сети нерационально. См. документацию https://developers.payler.com/#tag/interface_initpayreq -> p_finData -> think_access_cash -> customData.
            const int max = 5000;

            // The length check runs before the null check, so a null customData passes the check
            // here and is rejected below with ArgumentNullException rather than ApiException.
            if (customData?.Length > max)
            {
                // The limit of 5000 matches the StringLength attribute on CustomData; change both
                // together. A string of 5001 characters is rejected with a BadRequest status and
                // an empty correlation id.
                throw new ApiException($"Card payment {nameof(CustomData)} length must be less than or equal to {max}", Guid.Empty, HttpStatusCode.BadRequest);
            }

            // Null is not allowed because CustomData is a required data member.
            this.CustomData = customData ?? throw new ArgumentNullException(nameof(customData));
        }

        /// <summary>
        /// Кастомные данные для банка-процессора.
        /// </summary>
        [DataMember(IsRequired = true)]
        [AllowedFromVersion(8, 8, 6)]
        [StringLength(5000)]
        [UsedImplicitly]
        public string CustomData { get; }
    }
}
