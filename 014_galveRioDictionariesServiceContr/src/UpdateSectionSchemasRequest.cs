/*
 * Request carrying changes to section schemas: the changed schemas, the identifiers of deleted
 * sections, a full-update flag and a timestamp. Both arrays must be non-null, so a request that
 * deletes nothing passes an empty identifier array.
 */
using System;
using System.Runtime.Serialization;
using galveRio.DictionariesService.Contracts.Front.Reserve;

namespace galveRio.DictionariesService.Contracts.Front
{
	[DataContract]
	public class UpdateSectionSchemasRequest
	{
		public UpdateSectionSchemasRequest(SectionSchema[] changedSectionSchemas, Guid[] deletedRestaurantSectionIds, bool isFullUpdate, long timestamp)
		{
			ChangedSectionSchemas = changedSectionSchemas ?? throw new ArgumentNullException(nameof(changedSectionSchemas));
			DeletedRestaurantSectionIds = deletedRestaurantSectionIds ?? throw new ArgumentNullException(nameof(deletedRestaurantSectionIds));
			// The flag and the timestamp are stored as given; nothing here interprets them or
			// compares timestamps.
			IsFullUpdate = isFullUpdate;
			Timestamp = timestamp;
		}

		[DataMember(IsRequired = true)]
		public SectionSchema[] ChangedSectionSchemas { get; }

		[DataMember(IsRequired = true)]
		public Guid[] DeletedRestaurantSectionIds { get; }

		[DataMember(IsRequired = true)]
		public bool IsFullUpdate { get; }

		[DataMember(IsRequired = true)]
		public long Timestamp { get; }
	}
}
