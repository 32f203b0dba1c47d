/*
 * Immutable data-contract request holding a date range, collector ids, upload settings and a
 * deletion delay in seconds. The constructor rejects null collector ids or upload settings but
 * stores the dates and delay without checks.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Front
{
	[DataContract]
	public class CollectTerminalGroupDataRequest
	{
		public CollectTerminalGroupDataRequest(DateTime fromDate,
		DateTime toDate,
		string[] dataCollectorsId,
		UploadingParameters uploadingParameters,
		int deleteAfterSeconds)
		{
			FromDate = fromDate;
			ToDate = toDate;
			// A null array throws ArgumentNullException, but an empty array is accepted.
			DataCollectorsId = dataCollectorsId ?? throw new ArgumentNullException(nameof(dataCollectorsId));
			UploadingParameters = uploadingParameters ?? throw new ArgumentNullException(nameof(uploadingParameters));
			DeleteAfterSeconds = deleteAfterSeconds;
		}

		[DataMember(IsRequired = true)]
		public DateTime FromDate { get; }

		[DataMember(IsRequired = true)]
		public DateTime ToDate { get; }

		[DataMember(IsRequired = true)]
		public string[] DataCollectorsId { get; }

		[DataMember(IsRequired = true)]
		public UploadingParameters UploadingParameters { get; }

        /// <summary>
        /// Optional, unlike every other member of this contract.
        /// </summary>
        [DataMember(IsRequired = false)]
        public int DeleteAfterSeconds { get; }
	}
}
