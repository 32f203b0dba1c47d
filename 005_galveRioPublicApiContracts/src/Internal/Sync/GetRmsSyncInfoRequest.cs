/*
 * Request for sync information about the ids in RmsAndItsTerminalGroupsIds. A null array throws,
 * and an empty one is accepted.
 */
namespace galveRio.PublicApi.Contracts.Internal.Sync
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class GetRmsSyncInfoRequest
    {
        public GetRmsSyncInfoRequest(Guid[] rmsAndItsTerminalGroupsIds)
        {
            this.RmsAndItsTerminalGroupsIds = rmsAndItsTerminalGroupsIds ?? throw new ArgumentNullException(nameof(rmsAndItsTerminalGroupsIds));
        }

        [DataMember(IsRequired = true)]
        public Guid[] RmsAndItsTerminalGroupsIds { get; }
    }
}
