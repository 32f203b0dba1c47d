/*
 * Immutable data contract pairing an entity kind with the revision to start from; both members are
 * marked required, so deserialization rejects a message missing either one.
 */
using System.Runtime.Serialization;


namespace galveRio.SyncService.Contracts.Front.Incoming
{
    [DataContract]
    public class SendEntityUpdatesRequest
    {
        public SendEntityUpdatesRequest(FrontSyncEntityType entityType, long startRevision)
        {
            EntityType = entityType;
            StartRevision = startRevision;
        }

        [DataMember(IsRequired = true)]
        public FrontSyncEntityType EntityType { get; }

        [DataMember(IsRequired = true)]
        public long StartRevision { get; }
    }
}
