/*
 * Decides whether a delivery or pickup order may be accepted under the web delivery zone
 * restrictions, returning an allow result with duration, coordinates, service and cost, or a
 * reject result with collected reasons. The constructor caches delivery settings, subscribes to
 * their changes and registers the check with the operation service once restrictions are loaded
 * and enabled. Each check first calls Reset, which stores the order and a fresh reason buffer in
 * fields that every later helper reads. It then builds a request from the order's coordinates and
 * address and keeps the response items for the host's terminal group. Items are tried in priority
 * order, and the first one with a work interval that fits both the delivery time and the minimum
 * sum wins. Dispose detaches the event and releases subscriptions and registrations in reverse
 * order.
 */
using Brarovo.Front.Api.Data.Brd.WebDeliveryRestrictions;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.View;
using Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Data;
using Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Extensions;
using Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Helpers;
using Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Resources;
using Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using galveRio.GeolocationService.Contracts.FrontPlugin;
using galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebAllowedDeliveryRestrictions;
using galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebDeliveryRestrictions;
using Brarovo.Front.Api;
using Coordinates = galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebAllowedDeliveryRestrictions.Coordinates;

namespace Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Services
{
    /// <summary>
    /// Доставка.
    /// </summary>
    internal sealed class DeliveryRestrictionsService : IDeliveryRestrictionsService, IDisposable
    {
        #region Private fields

        private readonly IRestrictionsProvider restrictionsProvider;
        private readonly IOperationService operationService;
        private readonly ILog log;
        /// <summary>
        /// Holds the two settings subscriptions and, once registered, the restrictions handler
        /// registration; Dispose pops them, so they are released in reverse order of creation.
        /// </summary>
        private readonly Stack<IDisposable> disposables = new Stack<IDisposable>();
        /// <summary>
        /// The order under check; Reset sets it at the start of each CheckDeliveryRestrictions
        /// call, and helpers read it instead of taking it as a parameter.
        /// </summary>
        private IDeliveryOrder deliveryOrder;
        /// <summary>
        /// Collects reasons from every zone and interval rejected during one check; if nothing
        /// fits, its whole text becomes the reject message.
        /// </summary>
        private StringBuilder rejectErrorMessages;
        /// <summary>
        /// Read by CalculateDeliveryDuration; replaced whenever FrontDeliverySettingsChanged fires.
        /// </summary>
        private IFrontDeliverySettings frontDeliverySettings;
        /// <summary>
        /// May be null; BuildCheckConditionResult then treats it as having no auto-addition
        /// products.
        /// </summary>
        private IAutoAdditionSettings autoAdditionSettings;

        #endregion

        #region .ctors
        
        /// <summary>
        /// notificationService is not stored; it is used only for the two subscriptions, whose
        /// handles go onto the disposables stack.
        /// </summary>
        public DeliveryRestrictionsService(IRestrictionsProvider restrictionsProvider, IOperationService operationService, INotificationService notificationService, ILog log)
        {
            this.restrictionsProvider = restrictionsProvider;
            this.operationService = operationService;
            this.log = log;

            frontDeliverySettings = this.operationService.GetFrontDeliverySettings();
            autoAdditionSettings = this.operationService.TryGetAutoAdditionSettings();

            this.disposables.Push(notificationService.FrontDeliverySettingsChanged.Subscribe(FrontDeliverySettingsChangedHandler));
            this.disposables.Push(notificationService.AutoAdditionSettingsChanged.Subscribe(AutoAdditionSettingsChangedHandler));
            
            // If restrictions are already loaded, the handler is registered at once; otherwise
            // registration waits for RestrictionsInitialized, and Dispose detaches that event
            // handler.
            if (restrictionsProvider.GetRestrictions() != null)
            {
                RestrictionsInitializedHandler(null, EventArgs.Empty);
            }
            else
            {
                restrictionsProvider.RestrictionsInitialized += RestrictionsInitializedHandler;
            }
        }
        
        #endregion

        #region Event handlers

        private void FrontDeliverySettingsChangedHandler(IFrontDeliverySettings frontDeliverySettings)
        {
            this.frontDeliverySettings = frontDeliverySettings;
        }

        private void AutoAdditionSettingsChangedHandler(IAutoAdditionSettings autoAdditionSettings)
        {
            this.autoAdditionSettings = autoAdditionSettings;
        }
        
        private void RestrictionsInitializedHandler(object sender, EventArgs e)
        {
            var restrictions = restrictionsProvider.GetRestrictions();
            // With disabled or missing restrictions nothing is registered, so no order reaches
            // CheckDeliveryRestrictions through the operation service.
            if (restrictions != null && restrictions.Enabled)
            {
                // The returned handle is kept so that Dispose unregisters the check.
                var disposable = operationService.RegisterWebDeliveryRestrictionsProvider(WebDeliveryRestrictionsHandler);
                this.disposables.Push(disposable);
            }
        }

        /// <summary>
        /// Callback registered with the operation service; any exception from the check, including
        /// a null order or a missing OrderType, is logged and turned into a null result.
        /// </summary>
        private CheckConditionResult WebDeliveryRestrictionsHandler(IDeliveryOrder deliveryOrder)
        {
            try
            {
                return CheckDeliveryRestrictions(deliveryOrder);
            }
            catch (Exception ex)
            {
                this.log.Error("Call to 'CheckDeliveryRestrictions' failed.", ex);
                // Возвращаем alowed по умолчанию, чтобы не блокировать принятие заказа.
                return null;
            }
        } 
        
        #endregion

        #region Internal

        internal CheckConditionResult CheckDeliveryRestrictions(IDeliveryOrder deliveryOrder)
        {
            // Reset must run before any helper, because the request builder, result builder and
            // zone-name lookup all read the deliveryOrder field.
            if (deliveryOrder == null)
            {
                throw new ArgumentNullException("deliveryOrder");
            }

            Reset(deliveryOrder);

            // Throws InvalidOperationException when the order has no OrderType.
            var requestParams = CreateGetAllowedRestrictionsRequest();
            var response = this.restrictionsProvider.GetAllowedRestrictions(requestParams);
            var isSelfService = deliveryOrder.IsSelfService();

            // A null response yields a reject carrying the most specific reason from
            // GetRestrictionMissingErrorMessage and a duration from settings or host defaults,
            // since no zone duration is available.
            if (response == null)
            {
                return CheckConditionResultHelper.Reject(GetRestrictionMissingErrorMessage(isSelfService),
                    CalculateDeliveryDuration(null, !isSelfService), null);
            }

            return BuildCheckConditionResult(response);
        }

        /// <summary>
        /// Picks the reason in this order: restrictions disabled, courier delivery disabled for a
        /// courier order, pickup disabled for a self-service order; when restrictions are null or
        /// none of these apply, a transport call error is reported.
        /// </summary>
        private string GetRestrictionMissingErrorMessage(bool isSelfService)
        {
            var restrictions = this.restrictionsProvider.GetRestrictions();
            if (restrictions != null)
            {
                if (!restrictions.Enabled)
                    return string.Format(RestrictionsResources.WebDeliveryRestrictionsMissingFormat,
                        RestrictionsResources.WebRestrictionsDisabled);
                
                if (!isSelfService && !restrictions.OrganizationSettings.Delivery.Enabled)
                    return string.Format(RestrictionsResources.WebDeliveryRestrictionsMissingFormat,
                        RestrictionsResources.WebRestrictionsDeliveryDisabled);
                
                if (isSelfService && !restrictions.OrganizationSettings.Pickup.Enabled)
                    return string.Format(RestrictionsResources.WebDeliveryRestrictionsMissingFormat,
                        RestrictionsResources.WebRestrictionsSelfServiceDisabled);
            }

            return string.Format(RestrictionsResources.WebDeliveryRestrictionsMissingFormat, RestrictionsResources.TransportCallError);
        }

        #endregion

        #region Private

        private void Reset(IDeliveryOrder delivery)
        {
            deliveryOrder = delivery;
            rejectErrorMessages = new StringBuilder();
        }
        
        private GetAllowedRestrictionsRequest CreateGetAllowedRestrictionsRequest()
        {
            // The service type sent in the request comes from OrderType, so an order without it
            // cannot be checked.
            if (deliveryOrder.OrderType == null)
            {
                throw new InvalidOperationException(nameof(deliveryOrder.OrderType));
            }

            Coordinates coordinates = null;
            DeliveryPoint deliveryPoint = null;
            // Coordinates are sent only when both latitude and longitude are present; one alone is
            // ignored.
            if (deliveryOrder.Latitude.HasValue && deliveryOrder.Longitude.HasValue)
            {
                coordinates = new Coordinates(deliveryOrder.Latitude.Value, deliveryOrder.Longitude.Value);
            }

            // Self-service orders send no delivery point, so the request carries only the service
            // type.
            if (!deliveryOrder.IsSelfService())
            {
                var address = deliveryOrder.Address;
                // A null street leaves city, street id and street name null in the address, while
                // the remaining parts are still taken from the order's address.
                var street = address.Street;

                var deliveryAddress = new DeliveryAddress(
                    street?.City.Name,
                    street?.Id,
                    street?.Name,
                    address.House,
                    address.Building,
                    address.Index,
                    address.Line1,
                    address.Entrance
                    );

                deliveryPoint = new DeliveryPoint(coordinates, deliveryAddress);
            }

            var orderServiceType = deliveryOrder.OrderType.OrderServiceType.ConvertToTransport();

            // The first and last request arguments are always passed as null here.
            return new GetAllowedRestrictionsRequest(null, deliveryPoint, orderServiceType, null);
        }

        private CheckConditionResult BuildCheckConditionResult(GetAllowedRestrictionsResponse response)
        {
            // Used to discard response items that belong to other terminal groups.
            Guid terminalGroupId = this.operationService.GetHostTerminalsGroup().Id;

            // Only items for this host's terminal group count. Lower priority values are tried
            // first; a null priority (also items without zone settings) is the lowest priority,
            // tried after any number.
            var allowedItems = response.AllowedItems
                .Where(item => item.TerminalGroupId.Equals(terminalGroupId))
                .OrderBy(item => item.ZoneSettings?.Priority ?? int.MaxValue)
                .ToList();

            bool isCourierDelivery = !deliveryOrder.IsSelfService();
            IEnumerable<Guid> autoAdditionProductIds = this.autoAdditionSettings != null
                ? this.autoAdditionSettings.AutoAdditionProductIds
                : Enumerable.Empty<Guid>();
            
            // This sum is what both the minimum-sum check and the cost rules are compared against.
            var deliverySum = deliveryOrder.GetResultSum(this.restrictionsProvider.DeliveryServiceProductId, autoAdditionProductIds);
            // With no items left, one not-covered reason is added; the loop below then does
            // nothing, so the method ends in a reject carrying that reason.
            if (allowedItems.Count == 0)
            {
                if (isCourierDelivery)
                {
                    this.rejectErrorMessages.AppendLine(string.Format(RestrictionsResources.AddressIsNotCoveredByZoneFormat, deliveryOrder.Address.Line1));
                }
                else
                {
                    this.rejectErrorMessages.AppendLine(RestrictionsResources.SelfServiceNotCoveredByZone);
                }
            }

            // Items are tried in order and the first with a suitable interval wins; each item that
            // fails only appends reasons, so a later allow discards the reasons collected so far.
            foreach (var allowedItem in allowedItems)
            {
                var suitableWorkInterval = GetSuitableWorkInterval(allowedItem, deliverySum);
                if (suitableWorkInterval != null)
                {
                    int deliveryDurationResult =
                        CalculateDeliveryDuration(suitableWorkInterval.DeliveryDuration, isCourierDelivery);

                    // Service id and cost are filled in only for orders with an empty OriginName;
                    // otherwise both are null in the allow result.
                    Guid? deliveryServiceId = deliveryOrder.OriginName.IsNullOrEmpty() ? allowedItem.DeliveryService?.Id : null;
                    decimal? deliveryCost = deliveryOrder.OriginName.IsNullOrEmpty() ? GetApplicableDeliveryCost(suitableWorkInterval.CostRules, deliverySum) : null;

                    return CheckConditionResultHelper.Allow(deliveryDurationResult,
                        response.Coordinates,
                        deliveryServiceId,
                        deliveryCost,
                        allowedItem.ZoneSettings?.Name);
                }
            }

            // No zone duration applies to a reject, so the duration comes from front settings or
            // host defaults.
            int deliveryDurationRejectResult = CalculateDeliveryDuration(null, isCourierDelivery);
            return CheckConditionResultHelper.Reject(this.rejectErrorMessages.ToString(),
                                                     deliveryDurationRejectResult,
                                                     response.Coordinates);
        }

        private WorkIntervalPerDeliveryDate GetSuitableWorkInterval(AllowedItem allowedItem, decimal deliverySum)
        {
            if (allowedItem == null)
            {
                return null;
            }

            // IsAsap is nullable, and only an explicit true counts as ASAP; null or false uses the
            // expected delivery time.
            var isAsap = deliveryOrder.IsAsap == true;
            var deliveryDate = isAsap
                ? DateTime.Now
                : deliveryOrder.ExpectedDeliverTime;
            // Drops seconds and smaller units so comparisons work in whole minutes; for example
            // 14:37:52.5 becomes 14:37:00.
            deliveryDate = deliveryDate.Date.AddHours(deliveryDate.Hour).AddMinutes(deliveryDate.Minute);
            var workIntervals = GetWorkIntervals(allowedItem, deliveryDate);

            // Empty when neither the delivery day nor an overnight interval from the previous day
            // applies; the reason then lists the weekdays the zone works.
            if (workIntervals.Count == 0)
            {
                string zoneName = GetZoneName(allowedItem.ZoneSettings);
                string errorDayOfWeek = string.Format(RestrictionsResources.ZoneErrorFormat,
                                        zoneName,
                                        string.Format(RestrictionsResources.DeliveryTimeDayOfWeekUnacceptable,
                                            deliveryDate.DayOfWeek.ToFullString(),
                                            GetWeekMapAsStr(allowedItem)));
                this.rejectErrorMessages.AppendLine(errorDayOfWeek);

                return null;
            }

            // Intervals are in OpenDate order; each one that fails appends its own reason, and
            // null is returned when none passes.
            return workIntervals.FirstOrDefault(interval =>
                IsSuitableWorkInterval(interval, deliveryDate, isAsap, deliverySum));
        }

        private string GetWeekMapAsStr(AllowedItem allowedItem)
        {
            // A zone without work intervals gives an empty list of days.
            if (allowedItem?.ZoneSettings?.WorkIntervals == null)
            {
                return string.Empty;
            }

            // Days are merged across all intervals with duplicates removed; the shift (d + 6) % 7
            // maps Monday (1) to 0 and Sunday (0) to 6.
            var weekDays = allowedItem.ZoneSettings.WorkIntervals
                .SelectMany(workInterval => workInterval.Days)
                .Distinct()
                .OrderBy(d => (((int)d) + 6) % 7); // Чтобы Понедельник был первым днем недели

            return string.Join(", ", weekDays.Select(day => day.ToShortString()));
        }

        /// <summary>
        /// Собирает интервалы для одного интервала работ (текущий день, предыдущий день и следующий день).
        /// </summary>
        private List<WorkIntervalPerDeliveryDate> GetWorkIntervals(AllowedItem allowedItem, DateTime deliveryDate)
        {
            // A null item gives an empty list, which the caller reports as an unacceptable day.
            if (allowedItem == null)
            {
                return new List<WorkIntervalPerDeliveryDate>();
            }

            DayOfWeek deliveryDayOfWeek = deliveryDate.DayOfWeek;
            DateTime previousDate = deliveryDate.AddDays(-1);
            DateTime nextDate = deliveryDate.AddDays(1);
            DayOfWeek previousDayOfWeek = previousDate.DayOfWeek;
            var workIntervalsList = new List<WorkIntervalPerDeliveryDate>();

            // Without work intervals the zone always works and its delivery costs 0.
            if (allowedItem.ZoneSettings?.WorkIntervals == null)
            {
                // The single entry is open from DateTime.MinValue to MaxValue and has no
                // DeliveryDuration, so its duration comes from settings or host defaults.
                workIntervalsList.Add(new WorkIntervalPerDeliveryDate
                {
                    Number = 1,
                    ZoneName = GetZoneName(allowedItem.ZoneSettings),
                    OpenDate = DateTime.MinValue,
                    ActualOpenDate = DateTime.MinValue,
                    CloseDate = DateTime.MaxValue,
                    ActualCloseDate = DateTime.MaxValue,
                    CostRules = new List<CostRule> { new CostRule(0, null, null) },
                    WeekDays = new List<DayOfWeek>()
                });
                return workIntervalsList;
            }

            // Number counts configured intervals from 1, so both entries built from one work
            // interval, previous-day and delivery-day, share a number in reasons.
            int number = 0;
            foreach (var workInterval in allowedItem.ZoneSettings.WorkIntervals)
            {
                // Both times are placed on the delivery date, so an interval that crosses
                // midnight, such as 22:00–02:00, gives a closeDate earlier than its openDate.
                DateTime openDate = GetWorkIntervalDate(workInterval.Open, deliveryDate);
                DateTime closeDate = GetWorkIntervalDate(workInterval.Close, deliveryDate);
                string zoneName = GetZoneName(allowedItem.ZoneSettings);

                // Example: interval Fri 22:00–02:00 and delivery Sat 01:00; Friday is listed and
                // close precedes open, so an entry covering Sat 00:00–02:00 is added, with
                // ActualOpenDate Fri 22:00.
                if (WorkIntervalIsRelevantForDay(workInterval, previousDayOfWeek) && closeDate < openDate)
                {
                    workIntervalsList.Add(GetPreviousDateInterval(number + 1, zoneName, workInterval, deliveryDate, previousDate, closeDate));
                }

                // In the same example, if Saturday is also listed, a second entry runs Sat
                // 22:00–23:59 with ActualCloseDate Sun 02:00.
                if (WorkIntervalIsRelevantForDay(workInterval, deliveryDayOfWeek))
                {
                    workIntervalsList.Add(GetDeliveryDateInterval(number + 1, zoneName, workInterval, deliveryDate, openDate, closeDate, nextDate, previousDate));
                }

                number++;
            }

            //Из полученных интервалов выбираем порядок сортировки по: OpenDate(передаём дату, а не время, чтобы не было ошибок при "конце суток")
            workIntervalsList = workIntervalsList.OrderBy(i => i.OpenDate).ToList();

            //Исправляем ActualOpenDate и ActualCloseDate у следующего и текущего интервала, чтобы один интервал был продолжением другого
            for (int i = 0; i < workIntervalsList.Count - 1; i++)
            {
                // Example: entries 10:00–14:00 and 14:01–18:00 differ by one minute, so the first
                // gets ActualCloseDate 18:00 and the second ActualOpenDate 10:00.
                bool continuous = IsContinuous(workIntervalsList[i].CloseDate, workIntervalsList[i + 1].OpenDate);
                if (continuous)
                {
                    // Because the later entry is updated before the next pair is compared,
                    // ActualOpenDate carries forward along a chain of several adjoining entries.
                    workIntervalsList[i + 1].ActualOpenDate = workIntervalsList[i].ActualOpenDate;
                    workIntervalsList[i].ActualCloseDate = workIntervalsList[i + 1].ActualCloseDate;
                }
            }

            return workIntervalsList;
        }

        /// <summary>
        /// Two moments count as continuous when they are at most 2 minutes apart in either
        /// direction; a null on either side never counts.
        /// </summary>
        private bool IsContinuous(DateTime? workIntervalCurrentDate, DateTime? workIntervalNextDate)
        {
            if (workIntervalCurrentDate == null || workIntervalNextDate == null)
            {
                return false;
            }

            return Math.Abs((workIntervalCurrentDate.Value - workIntervalNextDate.Value).TotalMinutes) <= 2;
        }

        private bool WorkIntervalIsRelevantForDay(WorkInterval workInterval, DayOfWeek day)
        {
            // Matches on the day only; times are checked later in CheckOpenCloseInterval.
            return workInterval.Days.Contains(day);
        }

        /// <summary>
        /// Builds the part of an overnight interval that falls on the delivery date, from 00:00 to
        /// the closing time.
        /// </summary>
        private WorkIntervalPerDeliveryDate GetPreviousDateInterval(int number, string zoneName,
            WorkInterval interval, DateTime deliveryDate, DateTime previousDate, DateTime closeDate)
        {
            return new WorkIntervalPerDeliveryDate
            {
                Number = number,
                ZoneName = zoneName,
                Open = interval.Open,
                Close = interval.Close,
                // интервал для предыдущего дня распространяется со 00.00, поэтому фиксируем дату открытия как запланированную
                OpenDate = GetWorkIntervalDate(TimeSpan.Parse("00:00:00"), deliveryDate),
                ActualOpenDate = GetWorkIntervalDate(interval.Open, previousDate),
                CloseDate = closeDate,
                ActualCloseDate = closeDate,
                CostRules = interval.CostRules?.ToList(),
                DeliveryDuration = interval.DeliveryDuration,
                WeekDays = interval.Days.ToList()
            };
        }

        /// <summary>
        /// Example: Open and Close both 00:00 on delivery date D give OpenDate D 00:00,
        /// ActualOpenDate D-1 00:00, and CloseDate and ActualCloseDate D+1 23:59.
        /// </summary>
        private WorkIntervalPerDeliveryDate GetDeliveryDateInterval(int number, string zoneName,
            WorkInterval interval, DateTime deliveryDate,
            DateTime openDate, DateTime closeDate,
            DateTime nextDate, DateTime previousDate)
        {
            return new WorkIntervalPerDeliveryDate
            {
                Number = number,
                ZoneName = zoneName,
                Open = interval.Open,
                Close = interval.Close,
                OpenDate = openDate,
                ActualOpenDate = closeDate == openDate ? GetWorkIntervalDate(interval.Open, previousDate) : openDate,
                // если дата закрытия раньше, то интервал распространяется до конца суток по дате доставки
                // если даты равны, то это закрытие на 00.00 - распространяется до конца суток по дате следующего дня
                CloseDate = closeDate < openDate ? GetWorkIntervalDate(TimeSpan.Parse("23:59:00"), deliveryDate)
                    : closeDate == openDate ? GetWorkIntervalDate(TimeSpan.Parse("23:59:00"), nextDate) : closeDate,
                // если дата закрытия раньше, то стартовая дата в фактическом интервале - начало предыдущих суток
                // если даты равны, то конечная дата в фактическом интервале - конец следующих суток
                ActualCloseDate = closeDate < openDate ? GetWorkIntervalDate(interval.Close, nextDate)
                    : closeDate == openDate ? GetWorkIntervalDate(TimeSpan.Parse("23:59:00"), nextDate) : closeDate,
                CostRules = interval.CostRules?.ToList(),
                DeliveryDuration = interval.DeliveryDuration,
                WeekDays = interval.Days.ToList()
            };
        }

        private DateTime GetWorkIntervalDate(TimeSpan workIntervalTime, DateTime workIntervalDate)
        {
            // Combines a calendar date with a time of day; any time component of workIntervalDate
            // is discarded.
            return workIntervalDate.Date.Add(workIntervalTime);
        }

        private bool IsSuitableWorkInterval(WorkIntervalPerDeliveryDate workInterval, DateTime deliveryDate, bool isAsap, decimal deliverySum)
        {
            // The time check runs first, and the minimum sum is checked only if the time passes,
            // so one interval adds at most one reason.
            if (!CheckOpenCloseInterval(workInterval, deliveryDate, isAsap))
            {
                return false;
            }

            return CheckMinSum(workInterval, deliverySum);
        }

        private bool CheckOpenCloseInterval(WorkIntervalPerDeliveryDate workInterval, DateTime deliveryDate, bool isAsap)
        {
            // Front settings override the interval's own duration, which in turn overrides host
            // defaults.
            int deliveryDuration = CalculateDeliveryDuration(workInterval.DeliveryDuration,
                                                !deliveryOrder.IsSelfService());
            // ASAP accepts from OpenDate up to ActualCloseDate minus the duration; a scheduled
            // order accepts from ActualOpenDate plus the duration up to CloseDate.
            DateTime startDate = isAsap ? workInterval.OpenDate : workInterval.ActualOpenDate.AddMinutes(deliveryDuration);     //время доставки
            DateTime endDate = isAsap ? workInterval.ActualCloseDate.AddMinutes(-deliveryDuration) : workInterval.CloseDate;   //время доставки

            // Example: a scheduled order at 10:30 in a 10:00–22:00 interval with a 60-minute
            // duration fails, since the earliest time is 11:00; ASAP at 21:30 fails too, since the
            // latest is 21:00.
            if (workInterval.OpenDate > deliveryDate || deliveryDate > workInterval.CloseDate
                                                       || startDate > deliveryDate || deliveryDate > endDate)
            {
                // For ASAP the reason shows now plus the duration, for example 22:30 in the case
                // above; otherwise it shows the requested time.
                DateTime suggestedDeliveryTime = isAsap
                        ? deliveryDate.AddMinutes(deliveryDuration)
                        : deliveryDate;
                TimeSpan deliveryTime = TimeSpan.FromMinutes(deliveryDuration);
                string error = string.Format(RestrictionsResources.ScheduleZoneErrorFormat,
                        workInterval.ZoneName,
                        workInterval.Number,
                        string.Format(RestrictionsResources.DeliveryTimeUnacceptableFormat,
                            suggestedDeliveryTime.ToShortTimeString(),
                            deliveryTime.ToShortTimeString(),
                            workInterval.OpenDate.TimeOfDay.ToShortTimeString(),
                            workInterval.CloseDate.TimeOfDay.ToShortTimeString())
                        );

                this.rejectErrorMessages.AppendLine(error);
                return false;
            }

            return true;
        }

        private bool CheckMinSum(WorkIntervalPerDeliveryDate workInterval, decimal deliverySum)
        {
            // Null or empty cost rules set no minimum, so the interval passes.
            if (workInterval.CostRules == null || workInterval.CostRules.Count == 0)
            {
                return true;
            }
            
            // The lowest MinSum over all rules is the threshold; a rule with a null MinSum has no
            // lower limit, so then there is no threshold and the order passes.
            decimal? minSum = workInterval.CostRules.Any(rule => rule.MinSum == null) ? null : workInterval.CostRules.Min(rule => rule.MinSum);
            // A null minSum makes this comparison false, so the order passes; with MinSum values
            // 500 and 1000, a sum of 400 is rejected against 500.
            if (deliverySum < minSum)
            {
                string error = string.Format(RestrictionsResources.ScheduleZoneErrorFormat,
                    workInterval.ZoneName,
                    workInterval.Number,
                    string.Format(RestrictionsResources.SumIsLessThenMinimumFormat,
                        deliverySum,
                        minSum));

                this.rejectErrorMessages.AppendLine(error);
                return false;
            }
            
            return true;
        }

        private decimal? GetApplicableDeliveryCost(List<CostRule> costRules, decimal deliverySum)
        {
            // Without cost rules no cost is returned, and the allow result carries a null cost.
            if (costRules == null)
            {
                return null;
            }

            foreach (var costRule in costRules)
            {
                // Rules are checked in list order and the first match wins. A rule with only
                // MinSum has no upper bound; with both, MinSum is inclusive and MaxSum exclusive.
                // Example: 500–1000 matches 500 but not 1000. A null MinSum is no lower limit.
                if ((costRule.MinSum == null || costRule.MinSum <= deliverySum) && costRule.MaxSum == null)
                {
                    return costRule.Cost;
                }

                if ((costRule.MinSum == null || costRule.MinSum <= deliverySum) && costRule.MaxSum != null && deliverySum < costRule.MaxSum)
                {
                    return costRule.Cost;
                }
            }

            // Also reached when no rule matches; for example, one rule 500–1000 and a sum of 1200
            // give null.
            return null;
        }

        /// <summary>
        /// Front settings take precedence over the zone duration, which takes precedence over host
        /// defaults; fractional minutes are truncated, so 90.5 minutes gives 90.
        /// </summary>
        internal int CalculateDeliveryDuration(int? deliveryDuration, bool isCourierDelivery)
        {
            TimeSpan? fromSettings = isCourierDelivery
                ? this.frontDeliverySettings.CourierDeliveryDuration
                : this.frontDeliverySettings.SelfServiceDeliveryDuration;
            if (fromSettings != null)
            {
                return (int)fromSettings.Value.TotalMinutes;
            }

            if (deliveryDuration != null)
            {
                return deliveryDuration.Value;
            }
            
            // Reached only when neither front settings nor the zone give a duration.
            var deliverySettings = operationService.GetHostDeliverySettings();
            return (int)(isCourierDelivery
                ? deliverySettings.DefaultDeliveryDuration
                : deliverySettings.DefaultSelfServiceDeliveryDuration).TotalMinutes;
        }

        /// <summary>
        /// Uses the zone name when set, otherwise the self-service label for pickup orders and an
        /// empty string for courier orders.
        /// </summary>
        private string GetZoneName(ZoneSettings zoneSettings)
        {
            return zoneSettings?.Name
                   ?? (this.deliveryOrder.IsSelfService()
                       ? RestrictionsResources.SelfService
                       : string.Empty);
        }

        #endregion

        public void Dispose()
        {
            // Detached first so that a late RestrictionsInitialized cannot push a new registration
            // while the stack is being emptied.
            restrictionsProvider.RestrictionsInitialized -= RestrictionsInitializedHandler;
            while (disposables.Any())
            {
                // Popping reverses the push order, so the restrictions registration, pushed last,
                // is released first.
                IDisposable disposable = disposables.Pop();
                try
                {
                    disposable.Dispose();
                }
                catch (System.Runtime.Remoting.RemotingException)
                {
                    // this exception often occurs on shutdown, when application is exiting and nobody cares about this plugin
                }
            }
        }
    }
}
