using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Common
{
    /// <summary>
    /// Extended cheque information for fiscalization and delivery of electronic cheque.
    /// </summary>
    [DataContract]
    public class ChequeAdditionalInfo
    {
        /// <summary>
        /// Constuctor. 
        /// </summary>
        /// <param name="needReceipt">Indicates a need to print paper receipt.</param>
        /// <param name="email">E-mail address for sending e-receipt. If empty Phone parameter is applied.</param>
        /// <param name="settlementPlace">DEPRECATED Address and place of online payment.</param>
        /// <param name="phone">Phone number for sending e-receipt. Is used if email is not specified.</param>
        /// <param name="retailAddress">Address and place of online payment.</param>
        /// <param name="isInternetPayment">Indicates internet payment.</param>
        public ChequeAdditionalInfo(bool needReceipt, string email, string settlementPlace, string phone, string retailAddress, bool isInternetPayment)
        {
            // Some receipt channel must be chosen: a paper receipt, an email or a phone number.
            if (!needReceipt && string.IsNullOrEmpty(email) && string.IsNullOrEmpty(phone))
            {
                throw new ArgumentException("At least one kind of receipt must be selected: paper, sms or email. Specify email address or phone for e-receipt or set 'needReceipt' to true for printing a paper receipt.");
            }

            NeedReceipt = needReceipt;
            // If both email and phone are given, email is used and phone is ignored.
            Email = email;
            SettlementPlace = settlementPlace;
            Phone = phone;
            RetailAddress = retailAddress;
            IsInternetPayment = isInternetPayment;
        }

        /// <summary>
        /// Indicates a need to print paper receipt.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool NeedReceipt { get; }

        /// <summary>
        /// May be null or empty when a paper receipt or phone is chosen.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Email { get; }

        [DataMember(IsRequired = false)]
        public string SettlementPlace { get; }

        [DataMember(IsRequired = false)]
        public string Phone { get; }

        /// <summary>
        /// Null address and false IsInternetPayment are omitted from the serialized form.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string RetailAddress { get; }

        /// <summary>
        /// Indicates internet payment.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public bool IsInternetPayment { get; }
    }
}
