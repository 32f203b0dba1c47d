/*
 * Describes one merchant by id, brand name, Mcc, address and registration date. All five are
 * optional strings stored exactly as given.
 */
namespace galveRio.PublicApi.Contracts.Internal.Sbp
{
    using System.Runtime.Serialization;

    [DataContract]
    public class Merchant
    {
        public Merchant(
            string? merchantId,
            string? brandName,
            string? mcc,
            string? address,
            string? registrationDate)
        {
            // No argument is validated, so a Merchant built entirely from nulls is valid.
            this.MerchantId = merchantId;
            this.BrandName = brandName;
            this.Mcc = mcc;
            this.Address = address;
            // RegistrationDate is kept as a string, not a DateTime, so this type does no date
            // parsing or format checking.
            this.RegistrationDate = registrationDate;
        }
        
        [DataMember(IsRequired = false)]
        public string? MerchantId { get; }
        
        [DataMember(IsRequired = false)]
        public string? BrandName { get; }
        
        [DataMember(IsRequired = false)]
        public string? Mcc { get; }
        
        [DataMember(IsRequired = false)]
        public string? Address { get; }
        
        [DataMember(IsRequired = false)]
        public string? RegistrationDate { get; }
    }
}
