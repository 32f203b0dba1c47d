/*
 * Subclass of ExternalDeliveryCreateStatus that adds a claim id, a ClaimStatus and a message to
 * the base delivery id; a null claim id or message throws ArgumentNullException.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.Front.ToFront
{
	public class YandexClaimCreateStatus: ExternalDeliveryCreateStatus
	{
		public YandexClaimCreateStatus(
			Guid deliveryId,
			string claimId,
			ClaimStatus status,
			string message)
            :base(deliveryId)
		{
			ClaimId = claimId ?? throw new ArgumentNullException(nameof(claimId));
			Status = status;
			Message = message ?? throw new ArgumentNullException(nameof(message));
		}

		[DataMember(IsRequired = true)]
		public string ClaimId { get; }

		/// <summary>
		/// Status is a plain enum here, so it is always written, including New at 0.
		/// </summary>
		[DataMember(IsRequired = true)]
		public ClaimStatus Status { get; }
		
		[DataMember(IsRequired = true)]
		public string Message { get; }
	}
}
