/*
 * Enumerates claim states for data contract and JSON use. StringEnumConverter makes
 * Newtonsoft.Json write each member as a string instead of its number. Members with an EnumMember
 * value use that value, so New goes out as "new", while the last five members have no value and go
 * out under their own names.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.EmployeesService.Contracts.Front.ToFront
{
    /// <summary>
    /// https://yandex.ru/dev/go/reference/handlers/claims/history-events.html
    /// https://yandex.ru/dev/delivery/3.0/api/ru/concepts/delivery_api_3.0__claim-statuses
    /// </summary>
    [DataContract, JsonConverter(typeof(StringEnumConverter))]
    public enum ClaimStatus
    {
        /// <summary>
        /// Numbers follow declaration order, from New at 0 to IncorrectSettings at 31, so inserting
        /// a member shifts every later value wherever the integer is used.
        /// </summary>
        [EnumMember(Value = "new")] New,
        [EnumMember(Value = "estimating")] Estimating,
        [EnumMember(Value = "estimating_failed")] EstimatingFailed,
        [EnumMember(Value = "ready_for_approval")] ReadyForApproval,
        [EnumMember(Value = "accepted")] Accepted,
        [EnumMember(Value = "performer_lookup")] PerformerLookup,
        [EnumMember(Value = "performer_draft")] PerformerDraft,
        [EnumMember(Value = "performer_found")] PerformerFound,
        [EnumMember(Value = "performer_not_found")] PerformerNotFound,
        [EnumMember(Value = "pickup_arrived")] PickupArrived,
        [EnumMember(Value = "ready_for_pickup_confirmation")] ReadyForPickupConfirmation,
        /// <summary>
        /// The string value is spelled pickuped, like the member name, and incoming text must match
        /// it exactly to parse.
        /// </summary>
        [EnumMember(Value = "pickuped")] Pickuped,
        [EnumMember(Value = "pay_waiting")] PayWaiting,
        [EnumMember(Value = "delivery_arrived")] DeliveryArrived,
        [EnumMember(Value = "ready_for_delivery_confirmation")] ReadyForDeliveryConfirmation,
        [EnumMember(Value = "delivered")] Delivered,
        [EnumMember(Value = "delivered_finish")] DeliveredFinish,
        [EnumMember(Value = "returning")] Returning,
        [EnumMember(Value = "return_arrived")] ReturnArrived,
        [EnumMember(Value = "ready_for_return_confirmation")] ReadyForReturnConfirmation,
        [EnumMember(Value = "returned")] Returned,
        [EnumMember(Value = "returned_finish")] ReturnedFinish,
        [EnumMember(Value = "cancelled")] Cancelled,
        [EnumMember(Value = "cancelled_with_payment")] CancelledWithPayment,
        [EnumMember(Value = "cancelled_by_taxi")] CancelledByTaxi,
        [EnumMember(Value = "cancelled_with_items_on_hands")] CancelledWithItemsOnHands,
        [EnumMember(Value = "failed")] Failed,
        /// <summary>
        /// FailedCreate and the four members after it carry no EnumMember, so JSON shows them as
        /// FailedCreate and so on, not in lowercase with underscores.
        /// </summary>
        FailedCreate,
        FailedToEstimate,
        PriceTooHigh,
        FailedToAccept,
        IncorrectSettings
    }
}
