/*
 * Models a request to collect full logs for the FromDate–ToDate window from the listed data
 * collectors, with upload settings and a deletion delay. The constructor sets every value,
 * throwing ArgumentNullException for a null collector array or upload settings.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Front
{
    public class CollectTerminalGroupFullLogsRequest
    {
        public CollectTerminalGroupFullLogsRequest(DateTime fromDate, DateTime toDate, 
            string[] dataCollectorsId, UploadingParameters uploadingParameters, int deleteAfterSeconds)
        {
            FromDate = fromDate;
            ToDate = toDate;
            // An empty array still passes. Only null is rejected, and the caller's array reference
            // is stored as given.
            DataCollectorsId = dataCollectorsId ?? throw new ArgumentNullException(nameof(dataCollectorsId));
            UploadingParameters = uploadingParameters ?? throw new ArgumentNullException(nameof(uploadingParameters));
            // Any int is stored, including zero or a negative number.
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
        
        [DataMember(IsRequired = false)]
        public int DeleteAfterSeconds { get; private set; }
    }
}
