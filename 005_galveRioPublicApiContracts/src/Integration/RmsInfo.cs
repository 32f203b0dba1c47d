/*
 * Describes an RMS entry: id, name, rating, CRM id, webhook settings, last UOC connection time and
 * three capability flags. ApiLoginWithoutId lists these, and ExtendedRmsInfo adds fields on top.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class RmsInfo
	{
		/// <summary>
		/// Only name is null-checked, throwing ArgumentNullException; webHookSettings, rating,
		/// crmId and lastConnectToUoc may be null. The assignments run in a different order from
		/// the parameters, which has no effect because each property is set once.
		/// </summary>
		public RmsInfo(Guid id, string name, ApiLoginWebHookSettings webHookSettings, string rating, string crmId, DateTime? lastConnectToUoc, bool connectedToCard, bool isCloud, bool hasRestApiLicense)
		{
			Id = id;
			Name = name ?? throw new ArgumentNullException(nameof(name));
			Rating = rating;
			CrmId = crmId;
			WebHookSettings = webHookSettings;
			LastConnectToUoc = lastConnectToUoc;
			ConnectedToCard = connectedToCard;
			IsCloud = isCloud;
			HasRestApiLicense = hasRestApiLicense;
		}

		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		[DataMember(IsRequired = true)]
		public string Name { get; }

		[DataMember(IsRequired = false)]
		public string Rating { get; }

		[DataMember(IsRequired = false)]
		public string CrmId { get; }

		[DataMember(IsRequired = false)]
		public ApiLoginWebHookSettings WebHookSettings { get; }

		[DataMember(IsRequired = false)]
		public DateTime? LastConnectToUoc { get; }

		/// <summary>
		/// The three flags are plain bools and optional in the contract, so they have no separate
		/// unset state.
		/// </summary>
		[DataMember(IsRequired = false)]
		public bool ConnectedToCard { get; }

		[DataMember(IsRequired = false)]
		public bool IsCloud { get; }

		[DataMember(IsRequired = false)]
		public bool HasRestApiLicense { get; }
	}
}
