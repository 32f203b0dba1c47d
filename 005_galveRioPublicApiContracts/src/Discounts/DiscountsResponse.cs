/*
 * Response that pairs a tracing CorrelationId with an array of RmsItemsResponseWrapper of
 * DiscountCardTypeInfo entries. Unlike most types here, both properties have public setters, so
 * their values can be replaced after construction.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Discounts
{
    [DataContract]
    public class DiscountsResponse : IWithCorrelationId
    {
        public DiscountsResponse(Guid correlationId, RmsItemsResponseWrapper<DiscountCardTypeInfo>[] discounts)
        {
            CorrelationId = correlationId;
            // Null throws ArgumentNullException here, but the public setter does not repeat this
            // check.
            Discounts = discounts ?? throw new ArgumentNullException(nameof(discounts));
        }

        /// <summary>
        /// Внутренний идентификатор для трейсинга
        /// </summary>
        [DataMember (IsRequired = true)]
        public Guid CorrelationId { get; set; }

        /// <summary>
        /// Описания всех используемых дисконтов
        /// </summary>
        [DataMember (IsRequired = true)]
        public RmsItemsResponseWrapper<DiscountCardTypeInfo>[] Discounts { get; set; }
    }
}
