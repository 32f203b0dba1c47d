/*
 * Tells a front client how it fetches updates: a required URL, an optional page size and an
 * optional status-send frequency.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.TransportService.Contracts
{
	[DataContract]
	public class FrontUpdateParams
	{
		public FrontUpdateParams(string url, int? pageSize, int? sendStatusFrequency)
		{
			Url = url ?? throw new ArgumentNullException(nameof(url));
			// A page size of 10 is stored as null and so omitted; DecodePageSize turns null back
			// into 10.
			PageSize = pageSize.EncodePageSize();
			SendStatusFrequency = sendStatusFrequency;
		}

		[DataMember(IsRequired = true)]
		public string Url { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public int? PageSize { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public int? SendStatusFrequency { get; }
	}
}
