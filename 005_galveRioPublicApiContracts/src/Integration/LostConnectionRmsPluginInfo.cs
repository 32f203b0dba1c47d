/*
 * Describes one plugin's connection state: its UOC id, CRM id, last connection time and whether it
 * is disconnected now.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class LostConnectionRmsPluginInfo
	{
		/// <summary>
		/// All four members are required; crmId is not null-checked, and LastConnectionDate is a
		/// non-nullable DateTime, so every entry has a date.
		/// </summary>
		public LostConnectionRmsPluginInfo(Guid uocId, string crmId, DateTime lastConnectionDate, bool isNowDisconnected)
		{
			UocId = uocId;
			CrmId = crmId;
			LastConnectionDate = lastConnectionDate;
			IsNowDisconnected = isNowDisconnected;
		}

		[DataMember(IsRequired = true)]
		public Guid UocId { get; }

		[DataMember(IsRequired = true)]
		public string CrmId { get; }

		[DataMember(IsRequired = true)]
		public DateTime LastConnectionDate { get; }

		[DataMember(IsRequired = true)]
		public bool IsNowDisconnected { get; }
	}
}
