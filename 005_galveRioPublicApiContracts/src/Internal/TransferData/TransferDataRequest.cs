/*
 * Request describing a data transfer: a CRM-id file name, an array of CRM ids, per-database
 * filters, a date range, and flags for splitting by date ranges and ignoring duplicates.
 */
namespace galveRio.PublicApi.Contracts.Internal.TransferData
{
	using System.Runtime.Serialization;


	/// <summary>
	/// Every member is optional and no argument is checked, so each reference may be null.
	/// </summary>
	public class TransferDataRequest
	{
		public TransferDataRequest(
			string crmIdsFileName,
			string[] crmIds,
			TransferDataFilter[] filters,
			DateFilter dateFilter,
			bool splitByDateRanges,
			bool ignoreDuplicates)
		{
			CrmIdsFileName = crmIdsFileName;
			CrmIds = crmIds;
			Filters = filters;
			DateFilter = dateFilter;
			SplitByDateRanges = splitByDateRanges;
			IgnoreDuplicates = ignoreDuplicates;
		}


		[DataMember(IsRequired = false)]
		public string CrmIdsFileName { get; }


		[DataMember(IsRequired = false)]
		public string[] CrmIds { get; }


		[DataMember(IsRequired = false)]
		public TransferDataFilter[] Filters { get; }

		
		[DataMember(IsRequired = false)]
		public DateFilter DateFilter { get; }


		[DataMember(IsRequired = false)]
		public bool SplitByDateRanges { get; }


		[DataMember(IsRequired = false)]
		public bool IgnoreDuplicates { get; }
	}
}
