/*
 * Handshake reply for an Rms client. It adds to the base connection data the entity event
 * subscriptions, the terminals status interval, exchange options and optional start revisions per
 * entity type for sending updates.
 */
using System;
using System.Runtime.Serialization;
using galveRio.TransportService.Contracts.SyncSystem;

namespace galveRio.TransportService.Contracts
{
	[DataContract]
	public class RmsHandshakeResponse : HandshakeResponse
	{
		public RmsHandshakeResponse(
			string appId,
			string password,
			string[] rmqNodes,
			string queueIn,
			string queueOut,
			TimeSpan handshakeInterval,
			TimeSpan reportAliveInterval,
			EventSubscription<RmsSyncEntityType>[] eventSubscriptions,
			ExchangeStrategy exchangeStrategy,
			TimeSpan terminalsStatusInterval,
			RmsExchangeOptions exchangeOptions,
			RmsSendUpdate[] sendUpdates)
			: base(
				appId,
				password,
				rmqNodes,
				queueIn,
				queueOut,
				handshakeInterval,
				reportAliveInterval,
				exchangeStrategy)
		{
			// Subscriptions must not be null, but sendUpdates may be null and is then omitted from
			// the payload.
			EventSubscriptions = eventSubscriptions ?? throw new ArgumentNullException(nameof(eventSubscriptions));
			TerminalsStatusInterval = terminalsStatusInterval;
			ExchangeOptions = exchangeOptions;
			SendUpdates = sendUpdates;
		}

		[DataMember(IsRequired = true)]
		public EventSubscription<RmsSyncEntityType>[] EventSubscriptions { get; }

		[DataMember(IsRequired = true)]
		public TimeSpan TerminalsStatusInterval { get; }

		/// <summary>
		/// RmqInRmqOut is zero, so with EmitDefaultValue false it is not written.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public RmsExchangeOptions ExchangeOptions { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public RmsSendUpdate[] SendUpdates { get; }
	}
}
