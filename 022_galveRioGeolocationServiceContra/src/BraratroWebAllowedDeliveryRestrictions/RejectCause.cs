/*
 * Gives one reason a delivery option was rejected, pairing a RejectCode with a text hint.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebAllowedDeliveryRestrictions
{
    [DataContract]
    public class RejectCause
    {
        public RejectCause(RejectCode rejectCode, string rejectHint)
        {
            RejectCode = rejectCode;
            // A null hint throws ArgumentNullException, matching its required member; an empty
            // string is accepted.
            RejectHint = rejectHint ?? throw new ArgumentNullException(nameof(rejectHint));
        }

        [DataMember(IsRequired = true)]
        public RejectCode RejectCode { get; }

        [DataMember(IsRequired = true)]
        public string RejectHint { get; }
    }
}
