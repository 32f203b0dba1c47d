/*
 * Payment additional data that carries one free-form string. The base class maps it to "External"
 * under its "type" property.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Common
{
    [DataContract]
    public class ExternalPaymentAdditionalData : PaymentAdditionalData
    {
        public ExternalPaymentAdditionalData(string customData)
        {
            // A null string throws at construction. An empty string still passes.
            CustomData = customData ?? throw new ArgumentNullException(nameof(customData));
        }
        /// <summary>
        /// Custom payment data.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string CustomData { get; }
    }
}
