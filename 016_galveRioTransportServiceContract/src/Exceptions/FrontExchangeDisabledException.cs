/*
 * Extends the exchange-disabled error with optional front event subscriptions, each pairing an
 * entity type with its send interval, alongside the base interval and disabled-kind data.
 */
using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;
using galveRio.TransportService.Contracts.SyncSystem;

namespace galveRio.TransportService.Contracts.Exceptions
{
	[DataContract]
	public class FrontExchangeDisabledException : ExchangeDisabledException
	{
		public FrontExchangeDisabledException(
			TimeSpan handshakeInterval,
			string message,
			DisabledExceptionType disabledExceptionType,
			TimeSpan? reportAliveInterval = null,
			EventSubscription<FrontSyncEntityType>[] eventSubscriptions = null)
			: base(handshakeInterval, message, disabledExceptionType, reportAliveInterval)
		{
			if (message == null)
			{
				throw new ArgumentNullException(nameof(message));
			}

			// A null array is stored as null, not replaced with an empty one.
			EventSubscriptions = eventSubscriptions;
		}

		[DataMember(IsRequired = false)]
		public EventSubscription<FrontSyncEntityType>[] EventSubscriptions { get; }
	}
}
