namespace galveRio.PublicApi.Contracts.Deliveries.Common
{
    using System;
    using System.Runtime.Serialization;
    using JetBrains.Annotations;

    /// <summary>
    /// Дополнительная инфорация об оплате по карте лояльности.
    /// </summary>
    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    [Obsolete("Deprecated, use LoyaltyCardPaymentAdditionalData instead")]
    public class BraratroCardPaymentAdditionalData : PaymentAdditionalData
    {
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="credential">Данные карты лояльности, по которым будет идти поиск карты в braratroCard.</param>
        /// <param name="searchScope">Область поиска карты лояльности в базе braratroCard.</param>
        public BraratroCardPaymentAdditionalData(string credential, BraratroCardSearchScope searchScope)
        {
            // Credential must not be null because the card lookup needs it and the member is
            // required; the search scope is an enum value and is stored unchecked.
            this.Credential = credential ?? throw new ArgumentNullException(nameof(credential));
            this.SearchScope = searchScope;
        }

        /// <summary>
        /// Данные карты лояльности, по которым будет идти поиск карты в braratroCard.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Credential { get; }

        /// <summary>
        /// Область поиска карты лояльности в базе braratroCard.
        /// </summary>
        [DataMember(IsRequired = true)]
        public BraratroCardSearchScope SearchScope { get; }
    }
}
