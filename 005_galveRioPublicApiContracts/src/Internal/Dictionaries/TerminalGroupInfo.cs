/*
 * Read-only data contract describing one terminal group: id, transport state, name, recent order
 * creation info, external id, and plugin version with its relevance. The constructor validates
 * before storing anything. It requires at least one of the two transport fields and rejects a null
 * name or plugin version.
 */
namespace galveRio.PublicApi.Contracts.Internal.Dictionaries
{
	using System;
	using System.Runtime.Serialization;

	using galveRio.PublicApi.Contracts.Internal.Orders;


	[DataContract]
	public class TerminalGroupInfo
	{
		public TerminalGroupInfo(
			Guid id,
			bool? isEnabledForTransport,
			TerminalGroupTransportStatus? transportStatus,
			string name,
			OrderCreationInfo[] lastOrdersCreationInfo,
			Guid externalId,
			string pluginVersion,
			PluginRelevance pluginRelevance)
		{
			// At least one transport field must carry a value. For example, a null
			// isEnabledForTransport with transportStatus set passes, but both null throws
			// ArgumentException before any property is set.
			if (!isEnabledForTransport.HasValue && !transportStatus.HasValue)
			{
				throw new ArgumentException($"One of this fields required: {nameof(isEnabledForTransport)} or {nameof(transportStatus)}.");
			}

			Id = id;
			IsEnabledForTransport = isEnabledForTransport;
			TransportStatus = transportStatus;
			Name = name ?? throw new ArgumentNullException(nameof(name));
			LastOrdersCreationInfo = lastOrdersCreationInfo;
			ExternalId = externalId;
			PluginVersion = pluginVersion ?? throw new ArgumentNullException(nameof(pluginVersion));
			this.PluginRelevance = pluginRelevance;
		}
		

		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		[DataMember(IsRequired = false)]
		public bool? IsEnabledForTransport { get; }

		[DataMember(IsRequired = false)]
		public TerminalGroupTransportStatus? TransportStatus { get; }

		[DataMember(IsRequired = true)]
		public string Name { get; }

		[DataMember(IsRequired = false)]
		public OrderCreationInfo[] LastOrdersCreationInfo { get; }

		[DataMember(IsRequired = true)]
		public Guid ExternalId { get; }
		
		[DataMember(IsRequired = true)]
		public string PluginVersion { get; }
		
		[DataMember(IsRequired = true)]
		public PluginRelevance PluginRelevance { get; }
	}
}
