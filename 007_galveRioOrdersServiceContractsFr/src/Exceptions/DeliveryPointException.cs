/*
 * Transport exception raised when a delivery point has none of coordinates, address or cartography
 * id.
 */
using galveRio.Common.Contracts;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Exceptions
{
    [DataContract]
    public class DeliveryPointException : TransportException
    {
        /// <summary>
        /// Every instance carries the same message and the error code INCORRECT_DELIVERY_POINT.
        /// </summary>
        public DeliveryPointException() : 
            base("Coordinates or Address or ExternalCartographyId is required.", false, "INCORRECT_DELIVERY_POINT")
        {
        }

    }
}
