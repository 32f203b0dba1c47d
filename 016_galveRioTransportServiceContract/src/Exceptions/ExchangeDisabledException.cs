/*
 * Transport error saying exchange is turned off. It carries a required handshake interval, the
 * disabled kind (off or sleep) and an optional report-alive interval.
 */
using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;
using galveRio.TransportService.Contracts.Exceptions;

namespace galveRio.TransportService.Contracts.Exceptions
{
    [DataContract]
	public class ExchangeDisabledException : TransportException
	{
		public ExchangeDisabledException(
			TimeSpan handshakeInterval,
			string message,
			DisabledExceptionType disabledExceptionType,
			TimeSpan? reportAliveInterval = null)
			: base(message, false, nameof(ExchangeDisabledException))
		{
			if (message == null)
			{
				throw new ArgumentNullException(nameof(message));
			}

			HandshakeInterval = handshakeInterval;
			DisabledExceptionType = disabledExceptionType;
			ReportAliveInterval = reportAliveInterval;
		}

		[DataMember(IsRequired = true)]
		public TimeSpan HandshakeInterval { get; }

		/// <summary>
		/// Declared nullable, but the constructor always assigns a value, so instances built here
		/// never hold null.
		/// </summary>
		[DataMember(IsRequired = false)]
		public DisabledExceptionType? DisabledExceptionType { get; }

		[DataMember(IsRequired = false)]
		public TimeSpan? ReportAliveInterval { get; }
	}
}
