/*
 * Per-order entry in the light orders response. It pairs an order id, an external number and an
 * organization with a creation status, plus either error details or the order snapshot.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Response.Light
{
	using System;
	using System.Runtime.Serialization;
	
	using galveRio.PublicApi.Contracts.Deliveries.Response.Order;
	using galveRio.PublicApi.Contracts.Errors;
	
	[DataContract]
	public class DeliveryOrderLightInfo
	{
		public DeliveryOrderLightInfo(System.Guid id, System.String externalNumber, System.Guid organizationId, CreationStatus creationStatus, ErrorInfo errorInfo = null, DeliveryOrderLight order = null)
		{
			// Both guards run before any property is set. Error without errorInfo, or Success
			// without order, throws ArgumentNullException naming that parameter; for example,
			// Success with a null order fails. Any other status needs neither object, and neither
			// guard forbids passing both.
			if (creationStatus == CreationStatus.Error && errorInfo == null) throw new System.ArgumentNullException(paramName: nameof(errorInfo), message: $"{nameof(ErrorInfo)} is required when {nameof(CreationStatus)} = {nameof(CreationStatus.Error)}");
			if (creationStatus == CreationStatus.Success && order == null) throw new System.ArgumentNullException(paramName: nameof(order), message: $"{nameof(Order)} is required when {nameof(CreationStatus)} = {nameof(CreationStatus.Success)}");
			
			this.Id = id;
			this.ExternalNumber = externalNumber;
			this.OrganizationId = organizationId;
			this.CreationStatus = creationStatus;
			this.ErrorInfo = errorInfo;
			this.Order = order;
		}
		
		[DataMember(IsRequired = true)]
		public System.Guid Id { get; }
		/// <summary>
		/// ExternalNumber is optional and unchecked.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public System.String ExternalNumber { get; }
		[DataMember(IsRequired = true)]
		public System.Guid OrganizationId { get; }
		[DataMember(IsRequired = true)]
		public CreationStatus CreationStatus { get; }
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public ErrorInfo ErrorInfo { get; }
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public DeliveryOrderLight Order { get; }
	}
}
