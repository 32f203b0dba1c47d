/*
 * Records one call center action of a given ActionType at a given time. Duration is optional and
 * is null when no length is given.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Metrics
{
	[DataContract]
	public class CallCenterAction
	{
		public CallCenterAction(ActionType type, DateTime time, long? duration)
		{
			Type = type;
			Time = time;
			Duration = duration;
		}

		[DataMember(IsRequired = true)]
		public ActionType Type { get; }

		[DataMember(IsRequired = true)]
		public DateTime Time { get; }

		[DataMember(IsRequired = false)]
		public long? Duration { get; }
	}
}
