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
    public class LoyaltyCardPaymentAdditionalData : PaymentAdditionalData
    {
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="credential">Данные карты лояльности, по которым будет идти поиск карты в LoyaltyCard.</param>
        /// <param name="searchScope">Область поиска карты лояльности в базе LoyaltyCard.</param>
        public LoyaltyCardPaymentAdditionalData(string credential, BraratroCardSearchScope searchScope)
        {
            // Same rules as the obsolete BraratroCard variant: credential is required and non-null,
            // and the search scope is stored as given.
            this.Credential = credential ?? throw new ArgumentNullException(nameof(credential));
            this.SearchScope = searchScope;
        }

        /// <summary>
        /// Данные карты лояльности, по которым будет идти поиск карты в LoyaltyCard.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Credential { get; }

        /// <summary>
        /// Область поиска карты лояльности в базе LoyaltyCard.
        /// </summary>
        [DataMember(IsRequired = true)]
        public BraratroCardSearchScope SearchScope { get; }
    }
}
