/*
 * Gives a fixed set of login outcome codes as static instances of a class whose constructor is
 * private, so callers can only use these four values. Each instance carries its code string in
 * Value.
 */
namespace galveRio.PublicApi.Contracts.Mobile
{
    public class MobileLoginError
    {
        private MobileLoginError(string value)
        {
            Value = value;
        }

        public string Value { get; }

        /// <summary>
        /// The class does not override equality, so two instances match only by reference. To match
        /// a code that arrived as a string, compare Value.
        /// </summary>
        public static readonly MobileLoginError NoError = new MobileLoginError("NO_ERROR");
        public static readonly MobileLoginError DeliveryCourierWithPinNotFound = new MobileLoginError("DELIVERY_COURIER_WITH_PIN_NOT_FOUND");
        public static readonly MobileLoginError DeliveryCourierNotFound = new MobileLoginError("DELIVERY_COURIER_NOT_FOUND");
        public static readonly MobileLoginError CourierSessionNotOpen = new MobileLoginError("COURIER_SESSION_NOT_OPEN");
    }
}
