/*
 * Pairs an Rms entity type with the revision from which its updates are sent, as listed in the Rms
 * handshake reply.
 */
using System.Runtime.Serialization;

namespace galveRio.TransportService.Contracts.SyncSystem
{
	[DataContract]
	public class RmsSendUpdate
	{
		public RmsSendUpdate(RmsSyncEntityType entityType, long startRevision)
		{
			EntityType = entityType;
			StartRevision = startRevision;
		}

		[DataMember(IsRequired = true)]
		public RmsSyncEntityType EntityType { get; }

		[DataMember(IsRequired = true)]
		public long StartRevision { get; }
	}
}
