/*
 * Serializable stop-list update for one terminal group, bundling the items, a full-update flag and
 * a numeric timestamp; all four members are marked as required.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.ProductsService.Contracts.Front
{
	[DataContract]
	public class StopListUpdateRequest
	{
		/// <summary>
		/// Only a null terminal group or a null items array throws; an empty items array is
		/// accepted.
		/// </summary>
		public StopListUpdateRequest(TerminalGroup terminalGroup, bool isFullUpdate, StopListItem[] items,
			long timestamp)
		{
			this.TerminalGroup = terminalGroup ?? throw new ArgumentNullException(nameof(terminalGroup));
			this.IsFullUpdate = isFullUpdate;
			Items = items ?? throw new ArgumentNullException(nameof(items));
			Timestamp = timestamp;
		}

		[DataMember(IsRequired = true)]
		public TerminalGroup TerminalGroup { get; }
		
		[DataMember(IsRequired = true)]
		public bool IsFullUpdate { get; }

		[DataMember(IsRequired = true)]
		public StopListItem[] Items { get; }
		[DataMember(IsRequired = true)]
		public long Timestamp { get; }
	}
}
