/*
 * Transport error for fingerprints that fail validation; it carries a required handshake interval
 * and rejects a null message after passing it to the base.
 */
using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.TransportService.Contracts.Exceptions
{
	[DataContract]
	public class InvalidFingerPrintsException : TransportException
	{
		public InvalidFingerPrintsException(TimeSpan handshakeInterval, string message)
			: base(message, false, nameof(InvalidFingerPrintsException))
		{
			if (message == null)
			{
				throw new ArgumentNullException(nameof(message));
			}

			HandshakeInterval = handshakeInterval;
		}

		[DataMember(IsRequired = true)]
		public TimeSpan HandshakeInterval { get; }
	}
}
