/*
 * Transport error for an external system that cannot be found; it carries a required handshake
 * interval and rejects a null message.
 */
using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.TransportService.Contracts.Exceptions
{
	[DataContract]
	public class ExternalSystemNotFoundException : TransportException
	{
		public ExternalSystemNotFoundException(TimeSpan handshakeInterval, string message)
			: base(message, false, nameof(ExternalSystemNotFoundException))
		{
			if (message == null)
			{
				throw new ArgumentNullException(nameof(message));
			}

			HandshakeInterval = handshakeInterval;
		}

		[DataMember(IsRequired = true)]
		public TimeSpan HandshakeInterval { get; }

		/// <summary>
		/// StackTrace always returns null, and EmitDefaultValue false keeps it out of the
		/// serialized payload.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public override string StackTrace => null;
	}
}
