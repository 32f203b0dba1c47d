/*
 * Response contract pairing the correlation id of a request with the payment types found; the
 * constructor stores the paymentTypes array as given, with no null check.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.PaymentTypes
{
    [DataContract]
    public class PaymentTypesResponse : IWithCorrelationId
    {
        public PaymentTypesResponse(Guid correlationId, PaymentType[] paymentTypes)
        {
            CorrelationId = correlationId;
            PaymentTypes = paymentTypes;
        }

        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; set; }

        [DataMember(IsRequired = true)]
        public PaymentType[] PaymentTypes { get; set; }
    }
}
