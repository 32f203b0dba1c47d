/*
 * Request holding a StartRevision long and a Count int. Both are required and stored unchecked, so
 * a zero or negative Count passes the constructor.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc.OrganizationsStructure
{
    [DataContract]
    public class GetTerminalsChangesRequest
    {
        public GetTerminalsChangesRequest(long startRevision, int count)
        {
            StartRevision = startRevision;
            Count = count;
        }

        [DataMember(IsRequired = true)]
        public long StartRevision { get; }

        [DataMember(IsRequired = true)]
        public int Count { get; }
    }
}
