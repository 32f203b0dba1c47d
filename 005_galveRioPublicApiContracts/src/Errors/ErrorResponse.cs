/*
 * Immutable error payload with the correlation id, a required description, and an optional error
 * string.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Errors
{
	[DataContract]
	public class ErrorResponse : IWithCorrelationId
	{
		public ErrorResponse(Guid correlationId, string errorDescription, string error = null)
		{
			CorrelationId = correlationId;
			ErrorDescription = errorDescription;
			Error = error;
		}

		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		[DataMember(IsRequired = true)]
		public string ErrorDescription { get; }
		
		/// <summary>
		/// Error defaults to null in the constructor and is then omitted from serialized output.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public string Error { get; }
	}
}
