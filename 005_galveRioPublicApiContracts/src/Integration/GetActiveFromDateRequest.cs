/*
 * Wraps the single required date for a get-active-from-date query.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class GetActiveFromDateRequest
	{
		public GetActiveFromDateRequest(DateTime date)
		{
			Date = date;
		}

		[DataMember(IsRequired = true)]
		public DateTime Date { get; }
	}
}
