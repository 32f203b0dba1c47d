/*
 * Response contract returning one ReserveInfo with the correlation id of the request it answers;
 * the constructor refuses a null ReserveInfo.
 */
#region

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

#endregion

namespace galveRio.PublicApi.Contracts.Reserves
{
    [DataContract]
    public class ReserveResponse : IWithCorrelationId
    {
        public ReserveResponse(Guid correlationId, ReserveInfo reserveInfo)
        {
            CorrelationId = correlationId;
            ReserveInfo = reserveInfo ?? throw new ArgumentNullException(nameof(reserveInfo));
        }

        /// <summary>
        /// The private setter is used only by the constructor, so the value does not change after
        /// construction.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; private set; }

        [DataMember(IsRequired = true)]
        public ReserveInfo ReserveInfo { get; }
    }
}
