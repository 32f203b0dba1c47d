/*
 * Immutable error detail holding a required error code, a message, and optional extra data of any
 * type.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Errors
{
	[DataContract]
	public class ErrorInfo
	{
		public ErrorInfo(ErrorCode code, string message, object additionalData = null)
		{
			Code = code;
			Message = message;
			// Description is an obsolete alias that always receives the same text as Message.
			Description = message;
			AdditionalData = additionalData;
		}

		[DataMember(IsRequired = true)]
		public ErrorCode Code { get; }

		[DataMember(IsRequired = false)]
		public string Message { get; }

		[DataMember(IsRequired = false)]
		[Obsolete("Use Message.")]
		public string Description { get; }

		[DataMember(IsRequired = false)]
		public object AdditionalData { get; }
	}
}
