/*
 * Response carrying a correlation id and an error message. The message is optional and unchecked,
 * so it may be null.
 */
namespace galveRio.PublicApi.Contracts.Internal.TransferData
{
	using System;
	using System.Runtime.Serialization;


	[DataContract]
	public class ReplaceTransportUriResponse
	{
		public ReplaceTransportUriResponse(Guid correlationId, string errorMessage)
		{
			CorrelationId = correlationId;
			ErrorMessage = errorMessage;
		}
		

		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }


		[DataMember(IsRequired = false)]
		public string ErrorMessage { get; }
	}
}
