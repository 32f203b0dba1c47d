/*
 * Request for creating a delivery order in an organization, optionally aimed at a terminal group
 * and carrying creation settings and call-centre telemetry.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Request
{
	using System;
	using System.Runtime.Serialization;
	
	using galveRio.Common.Contracts;
	using galveRio.Common.Contracts.Attributes;
	using galveRio.PublicApi.Contracts.Common;
	using galveRio.PublicApi.Contracts.Metrics;
	using galveRio.PublicApi.Contracts.Orders.Common;
	
	[DataContract]
	public class CreateOrderRequest : IByOrganization
	{
		/// <summary>
		/// Only order is checked: a null order throws ArgumentNullException before any later
		/// property is set, while the terminal group, settings and telemetry may all be null.
		/// </summary>
		public CreateOrderRequest(System.Guid organizationId, System.Guid? terminalGroupId, CreateOrderSettings createOrderSettings, CreateOrder.DeliveryOrder order, CallCenterTelemetry telemetry)
		{
			this.OrganizationId = organizationId;
			this.TerminalGroupId = terminalGroupId;
			this.CreateOrderSettings = createOrderSettings;
			this.Order = order ?? throw new System.ArgumentNullException(nameof(order));
			this.Telemetry = telemetry;
		}
		
		[DataMember(IsRequired = true)]
		public System.Guid OrganizationId { get; }
		
		[DataMember(IsRequired = false)]
		public System.Guid? TerminalGroupId { get; }
		
		[DataMember(IsRequired = false)]
		public CreateOrderSettings CreateOrderSettings { get; }
		[DataMember(IsRequired = true)]
		public CreateOrder.DeliveryOrder Order { get; }
		/// <summary>
		/// Telemetry is an optional member that is also marked HideFromDocumentation.
		/// </summary>
		[DataMember(IsRequired = false)]
		[HideFromDocumentation]
		public CallCenterTelemetry Telemetry { get; }
	}
}
