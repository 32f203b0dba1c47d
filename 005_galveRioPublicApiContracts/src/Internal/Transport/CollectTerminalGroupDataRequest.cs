/*
 * Request for data from one terminal group, identified by a Guid, with an optional date range, a
 * DeleteAfterSeconds value and a DataType array. Unlike CollectOrganizationLogsRequest, InfoTypes
 * here is marked required and null-checked, and no string identifier is needed.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Transport
{
    public class CollectTerminalGroupDataRequest
    {
        public CollectTerminalGroupDataRequest(Guid terminalGroupId, DateTime? fromDate, DateTime? toDate, int deleteAfterSeconds, DataType[] infoTypes)
        {
            TerminalGroupId = terminalGroupId;
            FromDate = fromDate;
            ToDate = toDate;
            DeleteAfterSeconds = deleteAfterSeconds;
            // An empty array passes this check; only null is rejected.
            InfoTypes = infoTypes ?? throw new ArgumentNullException(nameof(infoTypes));
        }

        [DataMember(IsRequired = true)]
        public Guid TerminalGroupId { get; }
        [DataMember(IsRequired = false)]
        public DateTime? FromDate { get; }
        [DataMember(IsRequired = false)]
        public DateTime? ToDate { get; }
        [DataMember(IsRequired = false)]
        public int DeleteAfterSeconds { get; }
        [DataMember(IsRequired = true)]
        public DataType[] InfoTypes { get; }
    }
}
