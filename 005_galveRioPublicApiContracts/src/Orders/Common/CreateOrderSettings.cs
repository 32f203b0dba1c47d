/*
 * Options for order creation: an optional transport timeout and a stop-list flag, both stored
 * unchecked and read-only after construction.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Orders.Common
{
    [DataContract]
    public class CreateOrderSettings
    {
        public CreateOrderSettings(int? transportToFrontTimeout, bool checkStopList)
        {
            // A null timeout is kept as null rather than replaced by a default.
            TransportToFrontTimeout = transportToFrontTimeout;
            CheckStopList = checkStopList;
        }

        [DataMember(IsRequired = false)]
        public int? TransportToFrontTimeout { get; }
        [DataMember(IsRequired = false)]
        public bool CheckStopList { get; }
    }
}
