/*
 * Abstract base for payment additional data. The two KnownDerivedType attributes map a "type"
 * discriminator value to each concrete subtype when the data is read polymorphically.
 */
using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.OrdersService.Contracts.Front.Common
{
    [DataContract]
    [KnownDerivedType(typeof(BraratroCardPaymentAdditionalData), PaymentAdditionalData.BraratroCard, PaymentAdditionalData.Property.Name)]
    [KnownDerivedType(typeof(ExternalPaymentAdditionalData), PaymentAdditionalData.External, PaymentAdditionalData.Property.Name)]
    public abstract class PaymentAdditionalData
    {
        /// <summary>
        /// These strings are the discriminator values used in the attributes above, so renaming one
        /// changes what serialized data must contain.
        /// </summary>
        public const string BraratroCard = "BraratroCard";
        public const string External = "External";

        protected PaymentAdditionalData()
        {
        }

        /// <summary>
        /// Holds the discriminator property name as a constant so the attributes can refer to it.
        /// </summary>
        public static class Property
        {
            public const string Name = "type";
        }
    }
}
