/*
 * Immutable data contract carrying one required start revision, the only value a reply of this
 * type holds.
 */
using System.Runtime.Serialization;


namespace galveRio.SyncService.Contracts.Front
{
    [DataContract]
    public class NotifyEntityChangedResponse
    {
        public NotifyEntityChangedResponse(long startRevision)
        {
            StartRevision = startRevision;
        }

        [DataMember(IsRequired = true)]
        public long StartRevision { get; }
    }
}
