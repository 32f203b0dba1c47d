using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    /// <summary>
    /// Описание применённых бонусных операций.
    /// </summary>
    [DataContract]
    public sealed class LoyaltyInfo
    {
        /// <summary>
        /// Both values are optional and unchecked. A null coupon or a null campaign list is valid,
        /// and the array is held by reference.
        /// </summary>
        public LoyaltyInfo(string coupon, Guid[] appliedManualConditions)
        {
            Coupon = coupon;
            AppliedManualConditions = appliedManualConditions;
        }

        /// <summary>
        /// Номер промокода.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Coupon { get; }

        /// <summary>
        /// Коллекция идентификаторов внешних маркетингых кампаний.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid[] AppliedManualConditions { get; }
    }
}
