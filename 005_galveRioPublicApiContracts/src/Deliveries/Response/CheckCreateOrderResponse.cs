/*
 * Carries the result of a create-order check: the caller's correlation id and an ErrorInfo that
 * stays null when the optional constructor argument is omitted.
 */
using galveRio.PublicApi.Contracts.Common;
using galveRio.PublicApi.Contracts.Errors;
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response
{
    [DataContract]
    public class CheckCreateOrderResponse : IWithCorrelationId
    {
        public CheckCreateOrderResponse(Guid correlationId, ErrorInfo errorInfo = null)
        {
            CorrelationId = correlationId;
            ErrorInfo = errorInfo;
        }

        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }

        /// <summary>
        /// Marked required in the contract, yet the constructor stores null here whenever no error
        /// is passed.
        /// </summary>
        [DataMember(IsRequired = true)]
        public ErrorInfo ErrorInfo { get; }
    }
}
