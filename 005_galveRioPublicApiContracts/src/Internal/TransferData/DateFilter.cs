/*
 * Date range with both bounds nullable, so either end may be left open. No check requires DateFrom
 * to precede DateTo.
 */
namespace galveRio.PublicApi.Contracts.Internal.TransferData
{
	using System;
	using System.Runtime.Serialization;


	[DataContract]
	public class DateFilter
	{
		public DateFilter(DateTime? dateFrom, DateTime? dateTo)
		{
			DateFrom = dateFrom;
			DateTo = dateTo;
		}

		
		[DataMember(IsRequired = false)]
		public DateTime? DateFrom { get; }

		[DataMember(IsRequired = false)]
		public DateTime? DateTo { get; }
	}
}
