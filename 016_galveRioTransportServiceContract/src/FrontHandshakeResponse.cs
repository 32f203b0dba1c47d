/*
 * Handshake reply for a front client. It adds to the base connection data a reply-queue prefix,
 * log level, event subscriptions and exchange options, plus optional extras such as update and
 * bug-report settings, a Ws URL and a keep-alive. Only the reply prefix and the subscriptions are
 * mandatory and null-checked. Most optional members are marked to be omitted from the payload when
 * they hold default values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using galveRio.TransportService.Contracts.SyncSystem;

namespace galveRio.TransportService.Contracts
{
	[DataContract]
	public class FrontHandshakeResponse : HandshakeResponse
	{
		public FrontHandshakeResponse(
			string appId,
			string password,
			string[] rmqNodes,
			string queueIn,
			string queueOut,
			string queueReplyPrefix,
			LogLevel logLevel,
			TimeSpan handshakeInterval,
			TimeSpan reportAliveInterval,
			EventSubscription<FrontSyncEntityType>[] eventSubscriptions,
			ExchangeStrategy exchangeStrategy,
			FrontExchangeOptions exchangeOptions,
			bool fixFrontExchange,
			Guid? organizationId = null,
			string transportServerUri = null,
			IDictionary<string, int[]> allowedRequestModules = null,
			FrontUpdateParams updateParams = null,
			BugReportParams bugReportParams = null,
			long? sentMessagesCounter = null,
			string wsUrl = null,
			TimeSpan? wsKeepAlive = null)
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
			QueueReplyPrefix = queueReplyPrefix ?? throw new ArgumentNullException(nameof(queueReplyPrefix));
			LogLevel = logLevel;
			ExchangeOptions = exchangeOptions;
			EventSubscriptions = eventSubscriptions ?? throw new ArgumentNullException(nameof(eventSubscriptions));
			OrganizationId = organizationId;
			TransportServerUri = transportServerUri;
			// An empty dictionary is stored as null, so with EmitDefaultValue false it is omitted;
			// null and empty therefore serialize alike.
			AllowedRequestModules = allowedRequestModules != null && allowedRequestModules.Any()
				? allowedRequestModules
				: null;
			UpdateParams = updateParams;
			BugReportParams = bugReportParams;
			SentMessagesCounter = sentMessagesCounter;
			FixFrontExchange = fixFrontExchange;
			WsUrl = wsUrl;
			WsKeepAlive = wsKeepAlive;
		}

		[DataMember(IsRequired = true)]
		public string QueueReplyPrefix { get; }

		[DataMember(IsRequired = true)]
		public LogLevel LogLevel { get; }

		[DataMember(IsRequired = true)]
		public EventSubscription<FrontSyncEntityType>[] EventSubscriptions { get; }

		/// <summary>
		/// Unlike most optional members here, EmitDefaultValue keeps its default, so a null id is
		/// still written.
		/// </summary>
		[DataMember(IsRequired = false)]
		public Guid? OrganizationId { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public string TransportServerUri { get; }

		/// <summary>
		///     Тип плагина: список доступных методов
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public IDictionary<string, int[]> AllowedRequestModules { get; }

		/// <summary>
		/// With EmitDefaultValue false, None (0) is not written, so a reader missing this field
		/// gets None.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public FrontExchangeOptions ExchangeOptions { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public FrontUpdateParams UpdateParams { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public BugReportParams BugReportParams { get; }

		/// <summary>
		/// Serialized under the short name "smc" instead of the property name.
		/// </summary>
		[DataMember(Name = "smc", IsRequired = false, EmitDefaultValue = false)]
		public long? SentMessagesCounter { get; }

		/// <summary>
		/// False is omitted from the payload; only true is written.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public bool FixFrontExchange { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public string WsUrl { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public TimeSpan? WsKeepAlive { get; }
	}
}
