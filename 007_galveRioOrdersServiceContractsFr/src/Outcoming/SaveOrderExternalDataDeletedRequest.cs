/*
 * Reports that external data entries of one order were removed by listing the keys to delete.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming
{
    [DataContract]
    public class SaveOrderExternalDataDeletedRequest
    {
        public SaveOrderExternalDataDeletedRequest(
            Guid orderId,
            string[] keysToDelete)
        {
            OrderId = orderId;
            // A null array throws ArgumentNullException, but an empty array is accepted.
            KeysToDelete = keysToDelete ?? throw new ArgumentNullException(nameof(keysToDelete));
        }

        [DataMember(IsRequired = true)]
        public Guid OrderId { get; }

        [DataMember(IsRequired = true)]
        public string[] KeysToDelete { get; }
    }
}
