/*
 * Immutable data contract describing a change notification: which entity kind changed, an optional
 * revision from the sender, and a flag. Only the entity kind is marked required.
 */
using System.Runtime.Serialization;


namespace galveRio.SyncService.Contracts.Front 
{
    [DataContract]
    public class NotifyEntityChangedRequest
    {
        public NotifyEntityChangedRequest(
            FrontSyncEntityType changedEntity,
            long? frontRevision,
            bool getRevisionOnly)
        {
            ChangedEntity = changedEntity;
            FrontRevision = frontRevision;
            GetRevisionOnly = getRevisionOnly;
        }

        [DataMember(IsRequired = true)]
        public FrontSyncEntityType ChangedEntity { get; }

        /// <summary>
        /// Nullable and not required, so a sender may leave the revision out entirely.
        /// </summary>
        [DataMember(IsRequired = false)]
        public long? FrontRevision { get; }

        /// <summary>
        /// Not required, so a sender may omit the flag.
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool GetRevisionOnly { get; }
    }
}
