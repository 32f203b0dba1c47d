/*
 * Describes one marketing source of an organization, with its name, attached source strings, an
 * optional external revision and a deletion flag.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.MarketingSources
{
	[DataContract]
	public class MarketingSource
	{
		/// <summary>
		/// Only the constructor checks Name and AttachedSources for null. Every property except
		/// OrganizationId has a public setter that assigns without checks, so only the organization
		/// Guid stays fixed after construction.
		/// </summary>
		public MarketingSource(Guid id, Guid organizationId, string name, long? externalRevision, bool isDeleted, string[] attachedSources)
		{
			Id = id;
			OrganizationId = organizationId;
			Name = name ?? throw new ArgumentNullException(nameof(name));
			ExternalRevision = externalRevision;
			IsDeleted = isDeleted;
			AttachedSources = attachedSources ?? throw new ArgumentNullException(nameof(attachedSources));
		}

		[DataMember(IsRequired = true)]
		public Guid Id { get; set; }

		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }

		[DataMember(IsRequired = true)]
		public string Name { get; set; }

		[DataMember]
		public long? ExternalRevision { get; set; }

		[DataMember]
		public bool IsDeleted { get; set; }

		[DataMember(IsRequired = true)]
		public string[] AttachedSources { get; set; }
	}
}
