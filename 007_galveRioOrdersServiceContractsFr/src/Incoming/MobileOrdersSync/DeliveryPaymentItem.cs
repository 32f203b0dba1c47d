/*
 * Payment line reported by mobile order sync. Its data members use explicit wire names, so
 * PaymentTypeId travels as "id" and PaymentTypeName as "name". Renaming a property leaves the
 * contract unchanged, but changing a Name value changes it.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming.MobileOrdersSync
{
    [DataContract]
    public sealed class DeliveryPaymentItem
    {
        public DeliveryPaymentItem(Guid paymentTypeId, string paymentTypeName, decimal sum, bool isProcessedExternally)
        {
            PaymentTypeId = paymentTypeId;
            PaymentTypeName = paymentTypeName;
            Sum = sum;
            IsProcessedExternally = isProcessedExternally;
        }

        [DataMember(Name = "sum", IsRequired = true)]
        public decimal Sum { get; }
        
        [DataMember(Name = "id", IsRequired = true)]
        public Guid PaymentTypeId { get; }
        
        [DataMember(Name = "name", IsRequired = false)]
        public string PaymentTypeName { get; }
        
        /// <summary>
        /// This property has a private setter, unlike the get-only members; within this class only
        /// the constructor assigns it.
        /// </summary>
        [DataMember(Name = "isProcessedExternally", IsRequired = true)]
        public bool IsProcessedExternally { get; private set; }
    }
}
