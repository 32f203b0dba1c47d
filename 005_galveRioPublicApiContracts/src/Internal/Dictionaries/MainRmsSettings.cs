/*
 * Read-only data contract for the core RMS settings. RmsSettings extends it with identity fields,
 * and SaveRmsSettingsRequest sends it on its own. The constructor assigns every value as given,
 * without validation.
 */
namespace galveRio.PublicApi.Contracts.Internal.Dictionaries
{
	using System;
	using System.Runtime.Serialization;


	[DataContract]
	public class MainRmsSettings
	{
		public MainRmsSettings(
			bool isTransportEnabled,
			bool isValidateCourierLocationOnCompleteDelivery,
			decimal? rangeAroundAddressForCompleteDelivery,
			bool showAlertTimerInMobile,
			int? updateFrequency,
			bool? autoServicePrint,
			AutoServicePrintOptions? servicePrintOptions)
		{
			IsTransportEnabled = isTransportEnabled;
			IsValidateCourierLocationOnCompleteDelivery = isValidateCourierLocationOnCompleteDelivery;
			RangeAroundAddressForCompleteDelivery = rangeAroundAddressForCompleteDelivery;
			ShowAlertTimerInMobile = showAlertTimerInMobile;
			UpdateFrequency = updateFrequency;
			AutoServicePrint = autoServicePrint;
			ServicePrintOptions = servicePrintOptions;
		}


		[DataMember(IsRequired = true)]
		public bool IsTransportEnabled { get; }


		[DataMember(IsRequired = true)]
		public bool IsValidateCourierLocationOnCompleteDelivery { get; }

		/// <summary>
		/// Marked required yet nullable, so the member must appear in the payload but may carry
		/// null. The same holds for UpdateFrequency.
		/// </summary>
		[DataMember(IsRequired = true)]
		public decimal? RangeAroundAddressForCompleteDelivery { get; }

		[DataMember(IsRequired = true)]
		public bool ShowAlertTimerInMobile { get; }

		[DataMember(IsRequired = true)]
		public int? UpdateFrequency { get; }
		
		/// <summary>
		/// Stored independently of ServicePrintOptions. Both are optional, so setting one leaves
		/// the other unchanged.
		/// </summary>
		[DataMember(IsRequired = false)]
		[Obsolete("Use AutoServicePrintOptions instead")]
		public bool? AutoServicePrint { get; }
		
		[DataMember(IsRequired = false)]
		public AutoServicePrintOptions? ServicePrintOptions { get; }
	}
}
