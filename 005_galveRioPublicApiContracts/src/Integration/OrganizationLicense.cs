/*
 * Holds an organization's license quantity, optional start and expiry dates, and a revenue cap.
 */
using System;
using System.Runtime.Serialization;
using galveRio.Utils.Json;
using Newtonsoft.Json;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class OrganizationLicense
	{
		public OrganizationLicense(decimal qty, DateTime? starts, DateTime? expires, decimal revenueCap)
		{
			Qty = qty;
			Starts = starts;
			Expires = expires;
			RevenueCap = revenueCap;
		}

		[DataMember(IsRequired = true)]
		public decimal Qty { get; }

		/// <summary>
		/// Newtonsoft's JsonConverter attribute sends Starts through OnlyDateConverter instead of
		/// the default DateTime handling; Expires uses the same converter, and both stay nullable.
		/// </summary>
		[DataMember(IsRequired = false)]
		[JsonConverter(typeof(OnlyDateConverter))]
		public DateTime? Starts { get; }
        
		[DataMember(IsRequired = false)]
		[JsonConverter(typeof(OnlyDateConverter))]
		public DateTime? Expires { get; }

		[DataMember(IsRequired = true)]
		public decimal RevenueCap { get; }
	}
}
