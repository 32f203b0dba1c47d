/*
 * Condensed snapshot of a delivery order for list responses: customer, phone, delivery point, sum,
 * number, status, cancel and courier info, timestamps, problem, route position and lock owner. All
 * values enter through one long constructor. Most properties are read-only, and optional members
 * carry EmitDefaultValue = false, so null values can be left out of the serialized output.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Response.Light
{
	using System;
	using System.Runtime.Serialization;
	
	using galveRio.Common.Contracts;
	using galveRio.PublicApi.Contracts.Deliveries.Common;
	using galveRio.PublicApi.Contracts.Deliveries.Response.Order;
	
	[DataContract]
	public class DeliveryOrderLight
	{
		/// <summary>
		/// Only phone is null-checked and throws ArgumentNullException; every other reference or
		/// nullable argument, including customer and delivery point, is stored as given. The
		/// assignments follow a different order than the parameters, which is harmless because each
		/// line copies one argument into its own property.
		/// </summary>
		public DeliveryOrderLight(CustomerLight customer, System.String phone, DeliveryPoint deliveryPoint, System.Decimal sum, System.Int32 number, System.String sourceKey, DeliveryStatus status, CancelInfo cancelInfo, CourierInfo courierInfo, System.DateTime completeBefore, System.DateTime whenCreated, System.DateTime? whenConfirmed, System.DateTime? whenPrinted, System.DateTime? whenCookingCompleted, System.DateTime? whenBillPrinted, System.DateTime? whenSended, System.DateTime? whenDelivered, System.DateTime? whenClosed, Problem problem, System.Int64? deliveryDuration, OrderType orderType, System.Int32? indexInCourierRoute, System.Guid terminalGroupId, System.DateTime cookingStartTime, System.Boolean isDeleted, System.DateTime? whenReceivedByApi, System.DateTime? whenReceivedFromFront, ExternalCourierService externalCourierService, System.Decimal? processedPaymentsSum, System.Guid? lockedByUser)
		{
			this.Customer = customer;
			this.Phone = phone ?? throw new System.ArgumentNullException(nameof(phone));
			this.DeliveryPoint = deliveryPoint;
			this.Status = status;
			this.CancelInfo = cancelInfo;
			this.CourierInfo = courierInfo;
			this.CompleteBefore = completeBefore;
			this.WhenCreated = whenCreated;
			this.WhenConfirmed = whenConfirmed;
			this.WhenPrinted = whenPrinted;
			this.WhenCookingCompleted = whenCookingCompleted;
			this.WhenBillPrinted = whenBillPrinted;
			this.WhenSended = whenSended;
			this.WhenDelivered = whenDelivered;
			this.WhenClosed = whenClosed;
			this.Problem = problem;
			this.DeliveryDuration = deliveryDuration;
			this.IndexInCourierRoute = indexInCourierRoute;
			this.CookingStartTime = cookingStartTime;
			// The non-nullable isDeleted argument is widened into a bool? property, so IsDeleted
			// is never null after construction; false is not the nullable default, so it is still
			// emitted despite EmitDefaultValue = false.
			this.IsDeleted = isDeleted;
			this.WhenReceivedByApi = whenReceivedByApi;
			this.WhenReceivedFromFront = whenReceivedFromFront;
			this.ExternalCourierService = externalCourierService;
			this.Sum = sum;
			this.Number = number;
			this.SourceKey = sourceKey;
			this.OrderType = orderType;
			this.TerminalGroupId = terminalGroupId;
			this.ProcessedPaymentsSum = processedPaymentsSum;
			this.LockedByUser = lockedByUser;
		}
		
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public CustomerLight Customer { get; }
		/// <summary>
		/// Phone is required both by the constructor check and by IsRequired on the member.
		/// </summary>
		[DataMember(IsRequired = true)]
		public System.String Phone { get; }
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public DeliveryPoint DeliveryPoint { get; }
		[DataMember(IsRequired = true)]
		public System.Decimal Sum { get; }
		[DataMember(IsRequired = true)]
		public System.Int32 Number { get; }
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public System.String SourceKey { get; }
		/// <summary>
		/// Each nullable timestamp passed as null can be left out of the output when the serializer
		/// honours EmitDefaultValue = false.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public System.DateTime? WhenBillPrinted { get; }
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public System.DateTime? WhenClosed { get; }
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public OrderType OrderType { get; }
		[DataMember(IsRequired = true)]
		public System.Guid TerminalGroupId { get; }
		/// <summary>
		/// ProcessedPaymentsSum is nullable and separate from Sum; the constructor does not compare
		/// the two.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		[AllowedFromVersion(major: 7, minor: 6, patch: 0)]
		public System.Decimal? ProcessedPaymentsSum { get; }
		[DataMember(IsRequired = true)]
		public DeliveryStatus Status { get; }
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public CancelInfo CancelInfo { get; }
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public CourierInfo CourierInfo { get; }
		/// <summary>
		/// TerminalGroupId, Status, CompleteBefore, WhenCreated and CookingStartTime are required
		/// members. The three times are non-nullable DateTime values, so the constructor always
		/// supplies a value, even default(DateTime).
		/// </summary>
		[DataMember(IsRequired = true)]
		public System.DateTime CompleteBefore { get; }
		[DataMember(IsRequired = true)]
		public System.DateTime WhenCreated { get; }
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public System.DateTime? WhenConfirmed { get; }
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public System.DateTime? WhenPrinted { get; }
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public System.DateTime? WhenCookingCompleted { get; }
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public System.DateTime? WhenSended { get; }
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public System.DateTime? WhenDelivered { get; }
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public Problem Problem { get; }
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public System.Int64? DeliveryDuration { get; }
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public System.Int32? IndexInCourierRoute { get; }
		[DataMember(IsRequired = true)]
		public System.DateTime CookingStartTime { get; }
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public System.Boolean? IsDeleted { get; }
		/// <summary>
		/// WhenReceivedByApi, WhenReceivedFromFront and ExternalCourierService have public setters,
		/// unlike the other members, so they can be filled in or replaced after construction.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public System.DateTime? WhenReceivedByApi { get; set; }
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public System.DateTime? WhenReceivedFromFront { get; set; }
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		[AllowedFromVersion(7, 7, 7)]
		public ExternalCourierService ExternalCourierService { get; set; }
		/// <summary>
		/// LockedByUser is an optional user id; when it is null the member can be omitted.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public System.Guid? LockedByUser { get; }
	}
}
