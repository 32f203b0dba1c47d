/*
 * Response carrying a CorrelationId through IWithCorrelationId, plus a DataArchiveLink string and
 * an Error string. None of the three arguments is checked, so either string may hold null after
 * construction.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Internal.Transport
{
    public class CollectTerminalGroupDataResponse : IWithCorrelationId
    {
        public CollectTerminalGroupDataResponse(Guid correlationId, string dataArchiveLink, string error)
        {
            CorrelationId = correlationId;
            DataArchiveLink = dataArchiveLink;
            Error = error;
        }

        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }
        [DataMember(IsRequired = true)]
        public string DataArchiveLink { get; }
        [DataMember(IsRequired = true)]
        public string Error { get; }
    }
}
