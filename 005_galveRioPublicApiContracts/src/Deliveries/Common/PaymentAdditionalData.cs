/*
 * Abstract base for extra payment data, polymorphic by a "type" discriminator. KnownDerivedType
 * maps BraratroCard, LoyaltyCard and Card to the three subtypes. The Braratro variant and its
 * constant are obsolete in favour of LoyaltyCard.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Common
{
    using System;
    using System.Runtime.Serialization;
    using galveRio.Common.Contracts;
    using JetBrains.Annotations;

    /// <summary>
    /// Дополнительная информация об оплате
    /// </summary>
    [DataContract]
    [KnownDerivedType(typeof(BraratroCardPaymentAdditionalData), "BraratroCard", Property.Name)]
    [KnownDerivedType(typeof(LoyaltyCardPaymentAdditionalData), LoyaltyCard, Property.Name, true)]
    [KnownDerivedType(typeof(CardPaymentAdditionalData), Card, Property.Name)]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public abstract class PaymentAdditionalData
    {
        /// <summary>
        /// The attribute above uses the literal "BraratroCard" rather than this constant, so the
        /// two must be kept equal by hand.
        /// </summary>
        [Obsolete("Deprecated, use LoyaltyCard instead")]
        [UsedImplicitly]
        public const string BraratroCard = "BraratroCard";

        [UsedImplicitly]
        public const string LoyaltyCard = "LoyaltyCard";

        [UsedImplicitly]
        public const string Card = "Card";

        /// <summary>
        /// Имя свойства дискриминатора.
        /// </summary>
        [UsedImplicitly]
        public static class Property
        {
            /// <summary>
            /// This value is passed as the discriminator property name to all three
            /// KnownDerivedType registrations above, so changing it affects every subtype.
            /// </summary>
            public const string Name = "type";
        }
    }
}
