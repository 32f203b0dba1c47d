/*
 * Enumerates ride states, written as strings through StringEnumConverter; each member has a bare
 * EnumMember, so its text is just the member name, such as ClaimDraft.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.EmployeesService.Contracts.Front.ToFront
{
    [DataContract, JsonConverter(typeof(StringEnumConverter))]
    public enum RideStatus
    {
        /// <summary>
        /// Numbering differs from ClaimStatus: Estimating is 3 here but 1 there, because three
        /// members come before it here and one there, so mapping shared members by name matches
        /// while casting the number does not.
        /// </summary>
        [EnumMember] ClaimDraft,
        [EnumMember] ClaimWaiting,
        [EnumMember] ClaimCreated,
        [EnumMember] Estimating,
        [EnumMember] EstimatingFailed,
        [EnumMember] ReadyForApproval,
        [EnumMember] Accepted,
        [EnumMember] PerformerLookup,
        [EnumMember] PerformerDraft,
        [EnumMember] PerformerFound,
        [EnumMember] PerformerNotFound,
        [EnumMember] PickupArrived,
        [EnumMember] ReadyForPickupConfirmation,
        [EnumMember] Pickuped,
        [EnumMember] PayWaiting,
        [EnumMember] DeliveryArrived,
        [EnumMember] ReadyForDeliveryConfirmation,
        [EnumMember] Delivered,
        [EnumMember] DeliveredFinish,
        [EnumMember] Returning,
        [EnumMember] ReturnArrived,
        [EnumMember] ReadyForReturnConfirmation,
        [EnumMember] Returned,
        [EnumMember] ReturnedFinish,
        [EnumMember] Cancelled,
        [EnumMember] CancelledWithPayment,
        [EnumMember] CancelledByTaxi,
        [EnumMember] CancelledWithItemsOnHands,
        [EnumMember] Failed,
        [EnumMember] Error,
        [EnumMember] CancelWaiting,
        [EnumMember] CancelledBeforeEcs
    }
}
