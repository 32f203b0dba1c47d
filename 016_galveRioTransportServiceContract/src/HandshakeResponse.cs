/*
 * An immutable data contract holding a handshake reply: application id and password, the RmqNodes
 * array, inbound and outbound queue names, two intervals and an exchange strategy, all required on
 * the wire.
 */
using System;
using System.Runtime.Serialization;

using JetBrains.Annotations;

namespace galveRio.TransportService.Contracts
{
	[DataContract]
	public class HandshakeResponse
	{
		/// <summary>
		/// Only the reference-type arguments are null-checked; the TimeSpan and ExchangeStrategy
		/// values are stored as given.
		/// </summary>
		public HandshakeResponse([NotNull] string appId, [NotNull] string password, [NotNull] string[] rmqNodes,
								 [NotNull] string queueIn, [NotNull] string queueOut, TimeSpan handshakeInterval, TimeSpan reportAliveInterval,
								 ExchangeStrategy exchangeStrategy)
		{
			this.AppId = appId ?? throw new ArgumentNullException(nameof(appId));
			this.Password = password ?? throw new ArgumentNullException(nameof(password));
			// The array reference is stored, not copied, so later changes the caller makes to it
			// show through here; an empty array or null entries are not rejected.
			this.RmqNodes = rmqNodes ?? throw new ArgumentNullException(nameof(rmqNodes));
			this.QueueIn = queueIn ?? throw new ArgumentNullException(nameof(queueIn));
			this.QueueOut = queueOut ?? throw new ArgumentNullException(nameof(queueOut));
			// Neither interval is range-checked, so TimeSpan.Zero or a negative span is kept as
			// is.
			this.HandshakeInterval = handshakeInterval;
			this.ReportAliveInterval = reportAliveInterval;
			this.ExchangeStrategy = exchangeStrategy;
		}

		[DataMember(IsRequired = true)]
		[NotNull]
		public string AppId { get; }

		[DataMember(IsRequired = true)]
		[NotNull]
		public string Password { get; }

		/// <summary>
		/// Although the property has no setter, it returns the same array instance, so its elements
		/// can still be replaced.
		/// </summary>
		[DataMember(IsRequired = true)]
		[NotNull]
		public string[] RmqNodes { get; }

		[DataMember(IsRequired = true)]
		[NotNull]
		public string QueueIn { get; }

		[DataMember(IsRequired = true)]
		[NotNull]
		public string QueueOut { get; }

		[DataMember(IsRequired = true)]
		public TimeSpan HandshakeInterval { get; }

		[DataMember(IsRequired = true)]
		public TimeSpan ReportAliveInterval { get; }

		[DataMember(IsRequired = true)]
		public ExchangeStrategy ExchangeStrategy { get; }
	}
}
