using System;
using System.Runtime.Serialization;

using JetBrains.Annotations;

namespace galveRio.TransportService.Contracts
{
	/// <summary>
	/// Immutable reply carrying credentials, broker nodes and queue names; all members are
	/// IsRequired, so a reply missing any one fails to deserialize.
	/// </summary>
	[DataContract]
	public class HandshakeResponse
	{
		public HandshakeResponse([NotNull] string appId, [NotNull] string password, [NotNull] string[] rmqNodes,
								 [NotNull] string queueIn, [NotNull] string queueOut, [NotNull] string queueReplyPrefix)
		{
			this.AppId = appId ?? throw new ArgumentNullException(nameof(appId));
			this.Password = password ?? throw new ArgumentNullException(nameof(password));
			// Only null is rejected; an empty node array passes, and the array reference is stored
			// as given.
			this.RmqNodes = rmqNodes ?? throw new ArgumentNullException(nameof(rmqNodes));
			this.QueueIn = queueIn ?? throw new ArgumentNullException(nameof(queueIn));
			this.QueueOut = queueOut ?? throw new ArgumentNullException(nameof(queueOut));
			this.QueueReplyPrefix = queueReplyPrefix ?? throw new ArgumentNullException(nameof(queueReplyPrefix));
		}

		[DataMember(IsRequired = true)]
		[NotNull]
		public string AppId { get; }

		[DataMember(IsRequired = true)]
		[NotNull]
		public string Password { get; }

		[DataMember(IsRequired = true)]
		[NotNull]
		public string[] RmqNodes { get; }

		[DataMember(IsRequired = true)]
		[NotNull]
		public string QueueIn { get; }

		[DataMember(IsRequired = true)]
		[NotNull]
		public string QueueOut { get; }

		/// <summary>
		/// Prefix string, not a full queue name, unlike QueueIn and QueueOut.
		/// </summary>
		[DataMember(IsRequired = true)]
		[NotNull]
		public string QueueReplyPrefix { get; }
	}
}
