/*
 * Subclass of ExternalDeliveryUpdateStatus that adds a claim id, an optional suggested price and
 * driver, warning and error lists, and a message; the claim id and message must be non-null.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.Front.ToFront
{
	[DataContract]
	public class YandexClaimUpdateStatus: ExternalDeliveryUpdateStatus
	{
		public YandexClaimUpdateStatus(
			Guid deliveryId,
			string claimId,
			decimal? suggestedPrice,
			DriverInfo driverInfo,
			ClaimError[] warnings,
			ClaimError[] errors,
			string message)
            :base(deliveryId)
		{
			ClaimId = claimId ?? throw new ArgumentNullException(nameof(claimId));
			SuggestedPrice = suggestedPrice;
			DriverInfo = driverInfo;
			Warnings = warnings;
			Errors = errors;
			Message = message ?? throw new ArgumentNullException(nameof(message));
		}

		[DataMember(IsRequired = true)]
		public string ClaimId { get; }

		/// <summary>
		/// A null price is left out, while a price of 0 is still written, because the default of
		/// the nullable type is null.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public decimal? SuggestedPrice { get; }
		
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public DriverInfo DriverInfo { get; }
        
        /// <summary>
        /// A null list is omitted and an empty one is written, so the two cases stay
        /// distinguishable in the output.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public ClaimError[] Warnings { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public ClaimError[] Errors { get; }		
        
        [DataMember(IsRequired = true)]
        public string Message { get; }
	}
}
