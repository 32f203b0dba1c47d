/*
 * Request for a page of front updates starting from an optional revision; a page size of 10 is
 * encoded as null and omitted.
 */
using System.Runtime.Serialization;

namespace galveRio.TransportService.Contracts
{
	[DataContract]
	public class GetFrontUpdatesRequest
	{
		public GetFrontUpdatesRequest(int? pageSize, long? revision)
		{
			PageSize = pageSize.EncodePageSize();
			Revision = revision;
		}

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public int? PageSize { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public long? Revision { get; }
	}
}
