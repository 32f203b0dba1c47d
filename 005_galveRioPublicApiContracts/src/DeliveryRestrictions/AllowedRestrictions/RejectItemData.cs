/*
 * Carries optional details behind a rejection: a time window as two TimeSpans, the allowed week
 * days as strings and a minimum sum.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.DeliveryRestrictions.AllowedRestrictions
{
    [DataContract]
    public class RejectItemData
    {
        public RejectItemData(TimeSpan? dateFrom, TimeSpan? dateTo, string[] allowedWeekDays, decimal? minSum)
        {
            DateFrom = dateFrom;
            DateTo = dateTo;
            AllowedWeekDays = allowedWeekDays;
            MinSum = minSum;
        }

        /// <summary>
        /// EmitDefaultValue = false leaves a member out of the output when it is null, so only the
        /// details that were actually set are sent.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public TimeSpan? DateFrom { get; }

        [DataMember(EmitDefaultValue = false)]
        public TimeSpan? DateTo { get; }

        [DataMember(EmitDefaultValue = false)]
        public string[] AllowedWeekDays { get; }

        [DataMember(EmitDefaultValue = false)]
        public decimal? MinSum { get; }
    }
}
