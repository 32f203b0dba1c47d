/*
 * Immutable, serializable request carrying an RmsUid string, an optional FromDate and ToDate
 * range, a DeleteAfterSeconds value and a DataType array. Only RmsUid is required and
 * null-checked. The dates and InfoTypes may be null, and DeleteAfterSeconds is stored without any
 * range check, so zero or negative values pass the constructor.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Transport
{
    [DataContract]
    public class CollectOrganizationLogsRequest
    {
        public CollectOrganizationLogsRequest(string rmsUid, DateTime? fromDate, DateTime? toDate, int deleteAfterSeconds, DataType[] infoTypes)
        {
            RmsUid = rmsUid ?? throw new ArgumentNullException(nameof(rmsUid));
            FromDate = fromDate;
            ToDate = toDate;
            DeleteAfterSeconds = deleteAfterSeconds;
            InfoTypes = infoTypes;
        }

        [DataMember(IsRequired = true)]
        public string RmsUid { get; }
        [DataMember(IsRequired = false)]
        public DateTime? FromDate { get; }
        [DataMember(IsRequired = false)]
        public DateTime? ToDate { get; }
        [DataMember(IsRequired = false)]
        public int DeleteAfterSeconds { get; }
        [DataMember(IsRequired = false)]
        public DataType[] InfoTypes { get; }
    }
}
