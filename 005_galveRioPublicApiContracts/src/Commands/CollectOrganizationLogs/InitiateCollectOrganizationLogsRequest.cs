/*
 * Request that starts log collection on either a single RMS, given by uid, or a set of terminal
 * groups. It also takes an optional date range, the kinds of data to collect, and a timeout in
 * minutes.
 */
namespace galveRio.PublicApi.Contracts.Commands.CollectOrganizationLogs
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;
    using JetBrains.Annotations;

    /// <summary>
    /// Initiate collecting organization logs request.
    /// </summary>
    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class InitiateCollectOrganizationLogsRequest
    {
        public InitiateCollectOrganizationLogsRequest(string rmsUid, Guid[] terminalGroupIds, DateTime? fromDate, DateTime? toDate, DataType[] infoTypes, int timeoutInMinutes)
        {
            // Because && binds tighter than ||, this throws when both targets are null, or when
            // rmsUid is set and terminalGroupIds has items. Traced: (null, null) throws and ("x",
            // [g]) throws. ("x", null) and (null, [g]) pass. ("x", []) also passes, since an empty
            // array counts as absent when rmsUid is set.
            if (rmsUid == null && terminalGroupIds == null || rmsUid != null && terminalGroupIds != null && terminalGroupIds.Any())
            {
                throw new ArgumentException("Only one of this fields required: rmsUid or terminalGroupIds.");
            }

            this.RmsUid = rmsUid;
            this.TerminalGroupIds = terminalGroupIds;
            this.FromDate = fromDate;
            this.ToDate = toDate;
            this.InfoTypes = infoTypes;
            // All values are stored as given; the constructor checks no range on the dates, the
            // data types or the timeout.
            this.TimeoutInMinutes = timeoutInMinutes;
        }

        /// <summary>
        /// Rms uid
        /// </summary>
        [DataMember(IsRequired = false)]
        public string RmsUid { get; }

        /// <summary>
        /// Terminal group ids
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid[] TerminalGroupIds { get; }

        /// <summary>
        /// From date
        /// </summary>
        [DataMember(IsRequired = false)]
        public DateTime? FromDate { get; }

        /// <summary>
        /// To date
        /// </summary>
        [DataMember(IsRequired = false)]
        public DateTime? ToDate { get; }

        /// <summary>
        /// Info types
        /// </summary>
        [DataMember(IsRequired = false)]
        public DataType[] InfoTypes { get; }

        /// <summary>
        /// Timeout in minutes
        /// </summary>
        [DataMember(IsRequired = false)]
        public int TimeoutInMinutes { get; }
    }
}
