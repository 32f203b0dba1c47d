using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Common
{
    /// <summary>
    /// Card lookup data, selected by type "BraratroCard".
    /// </summary>
    [DataContract]
    public class BraratroCardPaymentAdditionalData : PaymentAdditionalData
    {
        public BraratroCardPaymentAdditionalData(string credential, BraratroCardSearchScope searchScope)
        {
            // Credential must not be null; its meaning depends on SearchScope.
            Credential = credential ?? throw new ArgumentNullException(nameof(credential));
            SearchScope = searchScope;
        }

        /// <summary>
        /// Authorization data. Card track data, card number, phone number or reserved.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Credential { get; }

        /// <summary>
        /// Search scope. Phone number, card number or card track.
        /// </summary>
        [DataMember(IsRequired = true)]
        public BraratroCardSearchScope SearchScope { get; }
    }
}
