/*
 * Immutable record of a claim id, an optional ClaimStatus and the time it was updated; a null
 * claim id is rejected.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.Front.ToFront
{
    [DataContract]
    public class ClaimEvent
    {
        public ClaimEvent(string claimId, ClaimStatus? status, DateTime updatedAt)
        {
            ClaimId = claimId ?? throw new ArgumentNullException(nameof(claimId));
            Status = status;
            UpdatedAt = updatedAt;
        }

        [DataMember(IsRequired = true)]
        public string ClaimId { get; }

        /// <summary>
        /// A null Status is still written, as null, because this member keeps the default emit
        /// setting.
        /// </summary>
        [DataMember(IsRequired = true)]
        public ClaimStatus? Status { get; }

        [DataMember(IsRequired = true)]
        public DateTime UpdatedAt { get; }
    }
}
