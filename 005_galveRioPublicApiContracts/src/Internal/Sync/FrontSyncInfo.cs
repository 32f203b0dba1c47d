/*
 * Groups a Guid identifier with an array of DictionarySyncInfo entries into one serializable
 * message; the constructor rejects a null array with ArgumentNullException, but an empty array is
 * accepted.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Sync
{
    [DataContract]
    public class FrontSyncInfo
    {
        public FrontSyncInfo(Guid id, DictionarySyncInfo[] dictionaries)
        {
            Id = id;
            this.Dictionaries = dictionaries ?? throw new ArgumentNullException(nameof(dictionaries));
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        [DataMember(IsRequired = true)]
        public DictionarySyncInfo[] Dictionaries { get; }
    }
}
