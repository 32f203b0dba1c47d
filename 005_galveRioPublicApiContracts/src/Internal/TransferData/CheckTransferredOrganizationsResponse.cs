/*
 * Response returning the transferred CRM ids, a correlation id and an optional error message.
 * Nothing is null-checked, so TransferredCrmIds may be null even though it is marked required.
 */
namespace galveRio.PublicApi.Contracts.Internal.TransferData
{
	using System;
	using System.Runtime.Serialization;


	[DataContract]
	public class CheckTransferredOrganizationsResponse
	{
		public CheckTransferredOrganizationsResponse(Guid correlationId, string[] transferredCrmIds, string errorMessage)
		{
			CorrelationId = correlationId;
			TransferredCrmIds = transferredCrmIds;
			ErrorMessage = errorMessage;
		}
		

		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }


		[DataMember(IsRequired = true)]
		public string[] TransferredCrmIds { get; }


		[DataMember(IsRequired = false)]
		public string ErrorMessage { get; }
	}
}
