/*
 * Holds an optional coupon string and an optional array of manual-condition Guids. Either may be
 * null, and the constructor stores both as given without checks.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    [DataContract]
    public sealed class BraratroCard5Info
    {
        public BraratroCard5Info([CanBeNull] string coupon, [CanBeNull] Guid[] applicableManualConditions)
        {
            Coupon = coupon;
            // The array reference is kept as is, so later changes made by the caller show through
            // this property.
            ApplicableManualConditions = applicableManualConditions;
        }

        [CanBeNull]
        [DataMember(IsRequired = false)]
        public string Coupon { get; }

        [CanBeNull]
        [DataMember(IsRequired = false)]
        public Guid[] ApplicableManualConditions { get; }
    }
}
