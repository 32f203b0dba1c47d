/*
 * Read-only data contract for the blocked state of an API login and how that state was reached.
 * Only IsBlocked is required. The manual-change flag, change time, reason and counter may be null.
 */
namespace galveRio.PublicApi.Contracts.Integration
{
	using System;
	using System.Runtime.Serialization;

	
	[DataContract]
	public class ApiLoginStatus
	{
		public ApiLoginStatus(bool isBlocked, bool? isManualStatusChange, DateTime? statusChangedAt, string? statusChangeReason, int? blockCounter)
		{
			IsBlocked = isBlocked;
			IsManualStatusChange = isManualStatusChange;
			StatusChangedAt = statusChangedAt;
			StatusChangeReason = statusChangeReason;
			BlockCounter = blockCounter;
		}
		

		[DataMember(IsRequired = true)]
		public bool IsBlocked { get; }

		[DataMember(IsRequired = false)]
		public bool? IsManualStatusChange { get; }

		[DataMember(IsRequired = false)]
		public DateTime? StatusChangedAt { get; }

		[DataMember(IsRequired = false)]
		public string? StatusChangeReason { get; }
		
		/// <summary>
		/// Nullable, so a missing count stays distinct from zero.
		/// </summary>
		[DataMember(IsRequired = false)]
		public int? BlockCounter { get; }
	}
}
