/*
 * Request carrying changes to tables: the changed tables, the identifiers of deleted tables, a
 * full-update flag and a timestamp, laid out like the section-schema request. Null arrays are
 * rejected, while empty ones are allowed.
 */
using System;
using System.Runtime.Serialization;
using galveRio.DictionariesService.Contracts.Front.Reserve;

namespace galveRio.DictionariesService.Contracts.Front
{
	[DataContract]
	public class UpdateTablesRequest
	{
		public UpdateTablesRequest(Table[] changedTables, Guid[] deletedTableIds, bool isFullUpdate, long timestamp)
		{
			ChangedTables = changedTables ?? throw new ArgumentNullException(nameof(changedTables));
			DeletedTableIds = deletedTableIds ?? throw new ArgumentNullException(nameof(deletedTableIds));
			// The flag and the timestamp are stored unchecked and are not interpreted here.
			IsFullUpdate = isFullUpdate;
			Timestamp = timestamp;
		}

		[DataMember(IsRequired = true)]
		public Table[] ChangedTables { get; }

		[DataMember(IsRequired = true)]
		public Guid[] DeletedTableIds { get; }

		[DataMember(IsRequired = true)]
		public bool IsFullUpdate { get; }

		[DataMember(IsRequired = true)]
		public long Timestamp { get; }
	}
}
