/*
 * Holds one delivery work interval as plain settable properties: open and close times of day, the
 * weekdays and cost rules that apply, an optional duration, and two pairs of open and close
 * date-times.
 */
using System;
using System.Collections.Generic;
using galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebDeliveryRestrictions;

namespace Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Data
{
    public class WorkIntervalPerDeliveryDate
    {
        public int Number { get; set; }
        public string ZoneName { get; set; }
        public TimeSpan Open { get; set; }
        public TimeSpan Close { get; set; }
        public List<DayOfWeek> WeekDays { get; set; }
        public List<CostRule> CostRules { get; set; }
        public int? DeliveryDuration { get; set; }
        public DateTime OpenDate { get; set; }
        public DateTime CloseDate { get; set; }
        public DateTime ActualOpenDate { get; set; }
        public DateTime ActualCloseDate { get; set; }
    }
}
