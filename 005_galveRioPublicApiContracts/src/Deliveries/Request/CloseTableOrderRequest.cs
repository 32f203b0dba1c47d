/*
 * Close request for a table order that adds optional cheque details to the base ids; the
 * constructor stores the cheque info unchecked, so null is accepted.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Request
{
	using System;
	using System.Runtime.Serialization;
	
	using galveRio.PublicApi.Contracts.Deliveries.Common;
	
	[DataContract]
	public class CloseTableOrderRequest : CloseOrderRequest
	{
		public CloseTableOrderRequest(System.Guid organizationId, System.Guid orderId, ChequeAdditionalInfo chequeAdditionalInfo) : base(organizationId, orderId)
		{
			this.ChequeAdditionalInfo = chequeAdditionalInfo;
		}
		
		[DataMember(IsRequired = false)]
		public ChequeAdditionalInfo ChequeAdditionalInfo { get; }
	}
}
