/*
 * Receipt settings for a cheque: whether to print a paper receipt, where to send an electronic one
 * by email or phone, and a settlement place. The constructor requires at least one receipt
 * channel.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Common
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using JetBrains.Annotations;

    /// <summary>
    /// Extra info for cheque printing.
    /// </summary>
    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class ChequeAdditionalInfo
    {
        public ChequeAdditionalInfo(bool needReceipt, string email, string settlementPlace, string phone)
        {
            // Throws when no paper receipt is wanted and both email and phone are null or empty.
            // Example: (false, "", _, null) throws, while (false, null, _, "12345678") passes and
            // (true, null, _, null) passes.
            if (!needReceipt && string.IsNullOrEmpty(email) && string.IsNullOrEmpty(phone))
            {
                throw new ArgumentException(
                    $"At least one kind of receipt must be selected: paper, sms or email. Specify email address or phone for e-receipt or set " +
                    $"'{nameof(needReceipt)}' to true for printing a paper receipt.");
            }

            this.NeedReceipt = needReceipt;
            this.Email = email;
            this.SettlementPlace = settlementPlace;
            // The length limits on Email, SettlementPlace and Phone come from StringLength
            // attributes. They are not checked here and apply only where DataAnnotations
            // validation runs.
            this.Phone = phone;
        }

        /// <summary>
        /// Need receipt
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool NeedReceipt { get; }

        /// <summary>
        /// Email
        /// </summary>
        [DataMember(IsRequired = false)]
        [StringLength(255, MinimumLength = 0)]
        public string Email { get; }

        /// <summary>
        /// Settlement place
        /// </summary>
        [DataMember(IsRequired = false)]
        [StringLength(500, MinimumLength = 0)]
        public string SettlementPlace { get; }

        /// <summary>
        /// Phone number
        /// </summary>
        [DataMember(IsRequired = false)]
        [StringLength(40, MinimumLength = 8)]
        public string Phone { get; }
    }
}
