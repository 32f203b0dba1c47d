/*
 * Asks for delivery creation errors between two dates. Both dates are required, and the
 * constructor does not check that the start comes before the end.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Metrics
{
	[DataContract]
	public class GetDeliveriesCreationErrorsRequest
	{
		public GetDeliveriesCreationErrorsRequest(DateTime requestDateFrom, DateTime requestDateTo)
		{
			RequestDateFrom = requestDateFrom;
			RequestDateTo = requestDateTo;
		}

		[DataMember(IsRequired = true)]
		public DateTime RequestDateFrom { get; }

		[DataMember(IsRequired = true)]
		public DateTime RequestDateTo { get; }
	}
}
