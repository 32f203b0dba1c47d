/*
 * Response holding two separate sync lists: RmsDictionaries of DictionarySyncInfo and
 * FrontDictionaries of FrontSyncInfo. Both must be non-null arrays.
 */
namespace galveRio.PublicApi.Contracts.Internal.Sync
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class GetRmsSyncInfoResponse
    {
        public GetRmsSyncInfoResponse(
            DictionarySyncInfo[] rmsDictionaries,
            FrontSyncInfo[] frontDictionaries)
        {
            // Each list is checked on its own, so one may be empty while the other has entries.
            this.RmsDictionaries = rmsDictionaries ?? throw new ArgumentNullException(nameof(rmsDictionaries));
            this.FrontDictionaries = frontDictionaries ?? throw new ArgumentNullException(nameof(frontDictionaries));
        }

        [DataMember(IsRequired = true)]
        public DictionarySyncInfo[] RmsDictionaries { get; }
        [DataMember(IsRequired = true)]
        public FrontSyncInfo[] FrontDictionaries { get; }
    }
}
