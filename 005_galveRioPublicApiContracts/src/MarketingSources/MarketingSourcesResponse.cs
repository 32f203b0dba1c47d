/*
 * Returns marketing sources together with a correlation Guid. The constructor rejects a null
 * array, but the public setters let both properties be replaced afterwards without that check.
 */
using galveRio.PublicApi.Contracts.Common;
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.MarketingSources
{
	[DataContract]
	public class MarketingSourcesResponse : IWithCorrelationId
	{
		public MarketingSourcesResponse(Guid correlationId, MarketingSource[] marketingSources)
		{
			CorrelationId = correlationId;
			MarketingSources = marketingSources ?? throw new ArgumentNullException(nameof(marketingSources));
		}

		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; set; }

		[DataMember(IsRequired = true)]
		public MarketingSource[] MarketingSources { get; set; }
	}
}
