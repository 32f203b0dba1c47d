/*
 * Returns ApiRequestInfo entries for delivery creation errors. The array is required but is stored
 * without a null check.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Metrics
{
	[DataContract]
	public class GetDeliveriesCreationErrorsResponse
	{
		public GetDeliveriesCreationErrorsResponse(ApiRequestInfo[] requests)
		{
			Requests = requests;
		}

		[DataMember(IsRequired = true)]
		public ApiRequestInfo[] Requests { get; }
	}
}
