/*
 * Returns an organization's mobile settings, paired with its request through CorrelationId. The
 * constructor copies all seven arguments without checks. Location checking on delivery completion
 * is split into a flag and an optional range, so a range can be present while the flag is false.
 * The contract marks both of them required, yet the range is nullable and may still hold null.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Mobile
{
    [DataContract]
    public class MobileSettingsResponse : Common.IWithCorrelationId
    {
        public MobileSettingsResponse(
            Guid correlationId,
            Guid organizationId,
            bool isValidateCourierLocationOnCompleteDelivery,
            decimal? rangeAroundAddressForCompleteDelivery,
            bool showAlertTimerInMobile,
            int? updateFrequency,
            string licenseInfo)
        {
            CorrelationId = correlationId;
            OrganizationId = organizationId;
            IsValidateCourierLocationOnCompleteDelivery = isValidateCourierLocationOnCompleteDelivery;
            RangeAroundAddressForCompleteDelivery = rangeAroundAddressForCompleteDelivery;
            ShowAlertTimerInMobile = showAlertTimerInMobile;
            UpdateFrequency = updateFrequency;
            LicenseInfo = licenseInfo;
        }

        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }

        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }

        [DataMember(IsRequired = true)]
        public bool IsValidateCourierLocationOnCompleteDelivery { get; }

        [DataMember(IsRequired = true)]
        public decimal? RangeAroundAddressForCompleteDelivery { get; }

        /// <summary>
        /// ShowAlertTimerInMobile is a plain bool, so it reads as false rather than unknown when no
        /// value is given. UpdateFrequency, which follows, is nullable and can tell absent apart
        /// from zero.
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool ShowAlertTimerInMobile { get; }

        [DataMember(IsRequired = false)]
        public int? UpdateFrequency { get; }

        [DataMember(IsRequired = true)]
        public string LicenseInfo { get; }
    }
}
