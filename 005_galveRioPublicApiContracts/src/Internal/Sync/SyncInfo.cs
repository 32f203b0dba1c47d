/*
 * Sync outcome: a success flag plus the times of the last sync and of the last successful sync,
 * both nullable.
 */
namespace galveRio.PublicApi.Contracts.Internal.Sync
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class SyncInfo
    {
        public SyncInfo(
            bool success,
            DateTime? lastSyncDate,
            DateTime? lastSuccessSyncDate)
        {
            // The three values are stored independently. Nothing ties Success to whether
            // LastSyncDate equals LastSuccessSyncDate, or requires either date to be set.
            this.Success = success;
            this.LastSyncDate = lastSyncDate;
            this.LastSuccessSyncDate = lastSuccessSyncDate;
        }

        [DataMember(IsRequired = true)]
        public bool Success { get; }

        [DataMember(IsRequired = false)]
        public DateTime? LastSyncDate { get; }

        [DataMember(IsRequired = false)]
        public DateTime? LastSuccessSyncDate { get; }
    }
}
