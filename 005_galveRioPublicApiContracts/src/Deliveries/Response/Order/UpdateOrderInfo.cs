/*
 * Outcome of one order update: an update id, a timestamp, a status and, depending on that status,
 * the resulting order or error details.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
	using System;
	using System.Runtime.Serialization;
	
	using galveRio.PublicApi.Contracts.Errors;
	
	[DataContract]
	public class UpdateOrderInfo
	{
		public UpdateOrderInfo(System.Guid updateId, System.Int64 timestamp, UpdateStatus updateStatus, Order order, ErrorInfo errorInfo = null)
		{
			// Both guards run before assignment. Error without errorInfo, or Success without
			// order, throws ArgumentNullException; other statuses accept null for both, and
			// errorInfo defaults to null.
			if (updateStatus == UpdateStatus.Error && errorInfo == null) throw new System.ArgumentNullException(paramName: nameof(errorInfo), message: $"{nameof(ErrorInfo)} is required when {nameof(UpdateStatus)} = {nameof(UpdateStatus.Error)}");
			if (updateStatus == UpdateStatus.Success && order == null) throw new System.ArgumentNullException(paramName: nameof(order), message: $"{nameof(Order)} is required");
			
			this.UpdateId = updateId;
			this.Timestamp = timestamp;
			this.UpdateStatus = updateStatus;
			this.ErrorInfo = errorInfo;
			this.Order = order;
		}
		
		[DataMember(IsRequired = true)]
		public System.Guid UpdateId { get; }
		/// <summary>
		/// Timestamp is stored as any Int64 value, without range checks.
		/// </summary>
		[DataMember(IsRequired = true)]
		public System.Int64 Timestamp { get; }
		[DataMember(IsRequired = true)]
		public UpdateStatus UpdateStatus { get; }
		[DataMember(IsRequired = false)]
		public Order Order { get; }
		[DataMember(IsRequired = false)]
		public ErrorInfo ErrorInfo { get; }
	}
}
