/*
 * Carries the single required date for a query of RMS plugins that lost connection.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class GetLostConnectionRmsPluginsRequest
	{
		public GetLostConnectionRmsPluginsRequest(DateTime date)
		{
			Date = date;
		}

		[DataMember(IsRequired = true)]
		public DateTime Date { get; }
	}
}
