/*
 * Returns LostConnectionRmsPluginInfo entries with a correlation id.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class GetLostConnectionRmsPluginsResponse
	{
		/// <summary>
		/// The plugin array is stored as given; null is not rejected here.
		/// </summary>
		public GetLostConnectionRmsPluginsResponse(Guid correlationId, LostConnectionRmsPluginInfo[] lostConnectionPlugins)
		{
			CorrelationId = correlationId;
			LostConnectionPlugins = lostConnectionPlugins;
		}

		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		[DataMember(IsRequired = true)]
		public LostConnectionRmsPluginInfo[] LostConnectionPlugins { get; }
	}
}
