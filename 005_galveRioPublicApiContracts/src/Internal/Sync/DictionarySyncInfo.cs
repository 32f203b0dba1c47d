/*
 * Pairs one SyncEntityType value with its SyncInfo payload as a serializable contract; only the
 * entity type is marked required, so Data may be absent or null.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Sync
{
    [DataContract]
    public class DictionarySyncInfo
    {
        public DictionarySyncInfo(SyncEntityType dictionary, SyncInfo data)
        {
            Dictionary = dictionary;
            Data = data;
        }

        [DataMember(IsRequired = true)]
        public SyncEntityType Dictionary { get; }

        [DataMember(IsRequired = false)]
        public SyncInfo Data { get; }
    }
}
