/*
 * Immutable schedule slot: the weekdays it covers, open and close TimeSpans, optional cost rules,
 * and an optional delivery duration.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.PublicApi.Contracts.BraratroWebDeliveryRestrictions
{
	[DataContract]
	public class WorkInterval
	{
		public WorkInterval(DayOfWeek[] weekDays, TimeSpan open, TimeSpan close, CostRule[] costRules, int? deliveryDuration)
		{
			WeekDays = weekDays;
			Open = open;
			Close = close;
			CostRules = costRules;
			DeliveryDuration = deliveryDuration;
		}

		[DataMember(IsRequired = true)]
		[JsonProperty("weekDays", ItemConverterType = typeof(StringEnumConverter), ItemConverterParameters = new object[] { typeof(LowerCaseNamingStrategy) })]
		public DayOfWeek[] WeekDays { get; }

		[DataMember(IsRequired = true)]
		public TimeSpan Open { get; }

		[DataMember(IsRequired = true)]
		public TimeSpan Close { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public CostRule[] CostRules { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public int? DeliveryDuration { get; }
	}
}
