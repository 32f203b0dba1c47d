/*
 * Full RMS settings as returned in GetRmsSettingsResponse: the core settings from MainRmsSettings
 * plus identity, connection and licensing fields. The constructor takes the seven base parameters
 * first and forwards them unchanged to the base. It then stores the eight added values.
 */
namespace galveRio.PublicApi.Contracts.Internal.Dictionaries
{
	using System;
	using System.Runtime.Serialization;


	[DataContract]
	public class RmsSettings : MainRmsSettings
	{
		/// <summary>
		/// Values are stored without checks. Name, Rating and CrmId may therefore hold null, even
		/// though Name is marked required.
		/// </summary>
		public RmsSettings(
			bool isTransportEnabled,
			bool isValidateCourierLocationOnCompleteDelivery,
			decimal? rangeAroundAddressForCompleteDelivery,
			bool showAlertTimerInMobile,
			int? updateFrequency,
			bool? autoServicePrint,
			AutoServicePrintOptions? servicePrintOptions,
			Guid id,
			string name,
			string rating,
			string crmId,
			DateTime? lastConnectToUoc,
			bool connectedToCard,
			bool isCloud,
			bool hasRestApiLicense)
			: base(
				isTransportEnabled,
				isValidateCourierLocationOnCompleteDelivery,
				rangeAroundAddressForCompleteDelivery,
				showAlertTimerInMobile,
				updateFrequency,
				autoServicePrint,
				servicePrintOptions)
		{
			Id = id;
			Name = name;
			Rating = rating;
			CrmId = crmId;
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
		public DateTime? LastConnectToUoc { get; }

		[DataMember(IsRequired = false)]
		public bool ConnectedToCard { get; }

		[DataMember(IsRequired = false)]
		public bool IsCloud { get; }

		[DataMember(IsRequired = false)]
		public bool HasRestApiLicense { get; }
	}
}
