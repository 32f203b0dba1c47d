/*
 * Batches several order updates together with a maximum revision number.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming
{
    [DataContract]
    public class SaveOrderUpdatesRequest
    {
        public SaveOrderUpdatesRequest(
            UpdateOrderRequest[] orderUpdates,
            long maxRevision)
        {
            // A null array throws. The constructor does not compare MaxRevision with the
            // FrontRevision of any update in the array.
            OrderUpdates = orderUpdates ?? throw new ArgumentNullException(nameof(orderUpdates));
            MaxRevision = maxRevision;
        }

        [DataMember(IsRequired = true)]
        public UpdateOrderRequest[] OrderUpdates { get; }

        [DataMember(IsRequired = true)]
        public long MaxRevision { get; }
    }
}
