/*
 * Immutable reply holding a download URL and an error message; the constructor stores both
 * unchecked, null included.
 */
using System.Runtime.Serialization;


namespace galveRio.PublicApi.Contracts.Front
{
	public class CollectTerminalGroupDataResponse
	{
		public CollectTerminalGroupDataResponse(
			string archiveDownloadUrl,
			string errorMessage)
		{
			ArchiveDownloadUrl = archiveDownloadUrl;
            ErrorMessage = errorMessage;
		}

		[DataMember(IsRequired = true)]
		public string ArchiveDownloadUrl { get; }

		[DataMember(IsRequired = true)]
		public string ErrorMessage { get; }
	}
}
