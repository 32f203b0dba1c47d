/*
 * Thrown for courier requests lacking both address and coordinates; passes the message,
 * userFriendly false and a fixed code to TransportException.
 */
using galveRio.Common.Contracts;

namespace galveRio.GeolocationService.Contracts.FrontPlugin.Exceptions
{
    public class DeliveryPointRequiredException : TransportException
    {
        public DeliveryPointRequiredException(string message)
        : base(message, userFriendly: false, "DELIVERY_POINT_REQUIRED")
        {
        }
    }
}
