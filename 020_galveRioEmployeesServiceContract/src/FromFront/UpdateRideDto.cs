/*
 * Immutable description of one ride as carried in SaveRidesRequest: ride id and EcsId, linked
 * delivery ids, order ids and order numbers, an optional offer id, a deleted flag, a front
 * revision and a predicted completion time.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.Front.FromFront
{
	[DataContract]
	public class UpdateRideDto
	{
		public UpdateRideDto(
			Guid id,
			Guid ecsId,
			Guid[] deliveryIds,
			Guid[] orderIds,
			string offerId,
			int[] orderNumbers,
			bool isDeleted,
			int frontRevision,
			DateTime predictedDeliveryCompleteTime)
		{
			Id = id;
			EcsId = ecsId;
			// The three arrays must be non-null, but nothing checks that they are non-empty or
			// that their lengths agree.
			DeliveryIds = deliveryIds ?? throw new ArgumentNullException(nameof(deliveryIds));
			OrderIds = orderIds ?? throw new ArgumentNullException(nameof(orderIds));
			OfferId = offerId;
			OrderNumbers = orderNumbers ?? throw new ArgumentNullException(nameof(orderNumbers));
			IsDeleted = isDeleted;
			FrontRevision = frontRevision;
			PredictedDeliveryCompleteTime = predictedDeliveryCompleteTime;
		}

		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		[DataMember(IsRequired = true)]
		public Guid EcsId { get; }

		[DataMember(IsRequired = true)]
		public Guid[] DeliveryIds { get; }

		[DataMember(IsRequired = true)]
		public Guid[] OrderIds { get; }
		
		/// <summary>
		/// OfferId is the only reference value allowed to be null here, and a null value is omitted
		/// from the output.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public string OfferId { get; }

		[DataMember(IsRequired = true)]
		public int[] OrderNumbers { get; }
		
		/// <summary>
		/// IsDeleted may be absent on input and then reads as false, but false is still written on
		/// output.
		/// </summary>
		[DataMember(IsRequired = false)]
		public bool IsDeleted { get; }

		[DataMember(IsRequired = true)]
		public int FrontRevision { get; }
		
		[DataMember(IsRequired = true)]
		public DateTime PredictedDeliveryCompleteTime { get; }
	}
}
