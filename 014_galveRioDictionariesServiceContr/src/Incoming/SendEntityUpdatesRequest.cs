/*
 * Serializable request that pairs an entity kind with a starting revision; both are required
 * members and are fixed once constructed.
 */
using System.Runtime.Serialization;

namespace galveRio.DictionariesService.Contracts.Front.Incoming
{
	[DataContract]
	public class SendEntityUpdatesRequest
	{
		public SendEntityUpdatesRequest (FrontSyncEntityType entityType, long startRevision)
		{
			EntityType = entityType;
			StartRevision = startRevision;
		}

		[DataMember (IsRequired = true)]
		public FrontSyncEntityType EntityType { get; }

		/// <summary>
		/// A long, stored exactly as passed, with no range check, so zero or negative values are
		/// kept.
		/// </summary>
		[DataMember (IsRequired = true)]
		public long StartRevision { get; }
	}
}
