/*
 * Drives the web delivery restrictions plug-in against an in-memory front and a local test cloud,
 * checking when it loads restrictions, when it registers its provider, and what each order check
 * returns. The constructor points the variable named by CloudApiClient.BaseAddressVariable at this
 * test's cloud, wires the PluginContext statics to the front, and sets default cloud answers that
 * tests may replace before Start. Start builds the plug-in and then reports the connection Alive,
 * after which checks go through the registered provider. The address variable, PluginContext and
 * Console are process-wide, so parallel test runs are disabled for the assembly.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Brarovo.Front.Api;
using Brarovo.Front.Api.CloudApi.Client;
using Brarovo.Front.Api.Data.Brd.WebDeliveryRestrictions;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.InMemory;
using Brarovo.Front.Api.WebDeliveryRestrictionsPlugin;
using galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebAllowedDeliveryRestrictions;
using galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebDeliveryRestrictions;
using Xunit;
using Coordinates = galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebAllowedDeliveryRestrictions.Coordinates;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Front.WebDeliveryRestrictions.Tests
{
    public sealed class WebDeliveryRestrictionsPluginTests : IDisposable
    {
        /// <summary>
        /// Created once per test run and shared by every test, so Restrictions, Item and the inline
        /// AllowedItem rows all name the same organization.
        /// </summary>
        private static readonly Guid Organization = Guid.NewGuid();
        /// <summary>
        /// Cost rules given to every interval that Zone builds; by the theory rows below, a sum of
        /// 700 costs 200, a sum of 1500 costs 0, and a sum of 300 is refused as below the minimum
        /// 500.
        /// </summary>
        private static readonly CostRule[] StandardRules = { new CostRule(200, 1000, 500), new CostRule(0, null, 1000) };
        /// <summary>
        /// xUnit builds a new instance for each test, so the cloud, front, service and plug-in are
        /// never shared between tests; Dispose tears them down afterwards.
        /// </summary>
        private readonly TestCloud cloud = new TestCloud();
        private readonly InMemoryFront front = new InMemoryFront();
        /// <summary>
        /// Its Id is the delivery service product: checks report it as DeliveryServiceProductId,
        /// the order sum leaves it out, and adding it by hand is refused.
        /// </summary>
        private readonly DeliveryService service = new DeliveryService(Guid.NewGuid(), "DeliveryService", "Доставка", null, null);
        private WebDeliveryRestrictionsPlugin plugin;

        public WebDeliveryRestrictionsPluginTests()
        {
            // The variable is process-wide, one reason tests in this assembly must not run in
            // parallel.
            Environment.SetEnvironmentVariable(CloudApiClient.BaseAddressVariable, cloud.BaseAddress);
            PluginContext.Log = new ConsoleLog();
            PluginContext.Operations = front;
            PluginContext.Notifications = front;
            // Defaults: restrictions enabled with delivery and pickup on, and one zone "Центр" of
            // the front's terminal group, priority 1, open Wednesdays 10:00 to 22:00, which covers
            // the Wednesday orders most tests place.
            cloud.Restrictions = Restrictions(true, true, true);
            cloud.Allowed = Answer(Item(Zone("Центр", 1, "3 10:00 22:00")));
        }

        public void Dispose()
        {
            // Null when the test never started the plug-in, or already disposed it and cleared the
            // field itself.
            plugin?.Dispose();
            cloud.Dispose();
        }

        [Fact]
        public void StartsLoadsRestrictionsWhenAliveRegistersProviderAndDisposeRemovesIt()
        {
            plugin = new WebDeliveryRestrictionsPlugin();
            Assert.Equal(0, front.WebDeliveryRestrictionsProvidersCount);

            // Alive must make exactly one restrictions call and register one provider; disposing
            // the plug-in must remove it again.
            front.SendExternalNotification("CloudApiConnectionStatus", "Alive");
            Assert.Equal(1, cloud.RestrictionsCalls);
            Assert.Equal(1, front.WebDeliveryRestrictionsProvidersCount);

            plugin.Dispose();
            plugin = null;
            Assert.Equal(0, front.WebDeliveryRestrictionsProvidersCount);
        }

        [Fact]
        public void ConnectionAliveBeforeStartLoadsAtStartAndDisabledRestrictionsRegisterNoProvider()
        {
            // Restrictions come back disabled, and the connection is already Alive before the
            // plug-in exists; the test expects a load at construction but no provider.
            cloud.Restrictions = Restrictions(false, true, true);
            front.SendExternalNotification("CloudApiConnectionStatus", "Alive");
            plugin = new WebDeliveryRestrictionsPlugin();

            Assert.Equal(1, cloud.RestrictionsCalls);
            Assert.Equal(0, front.WebDeliveryRestrictionsProvidersCount);
        }

        [Fact]
        public void UnknownStatusIsLoggedAndIgnoredAndFailedLoadIsRetriedOnNextAlive()
        {
            // The plug-in logs through ConsoleLog, so Console output is captured here; the finally
            // restores the process-wide writer even if construction throws.
            var console = new StringWriter();
            var output = Console.Out;
            Console.SetOut(console);
            try
            {
                plugin = new WebDeliveryRestrictionsPlugin();
                front.SendExternalNotification("CloudApiConnectionStatus", "Broken");
            }
            finally
            {
                Console.SetOut(output);
            }
            Assert.Contains("Unknown status of Cloud api connection status - \"Broken\".", console.ToString());
            Assert.Equal(0, cloud.RestrictionsCalls);

            var restrictions = cloud.Restrictions;
            // A null answer makes the cloud reply 500, so this Alive load fails and registers no
            // provider, though TestCloud still counts the call.
            cloud.Restrictions = null;
            front.SendExternalNotification("CloudApiConnectionStatus", "Alive");
            Assert.Equal(0, front.WebDeliveryRestrictionsProvidersCount);

            cloud.Restrictions = restrictions;
            // Inactive followed by Alive brings the retry; the count of two is the failed call
            // plus this one, and the provider now appears.
            front.SendExternalNotification("CloudApiConnectionStatus", "Inactive");
            front.SendExternalNotification("CloudApiConnectionStatus", "Alive");
            Assert.Equal(2, cloud.RestrictionsCalls);
            Assert.Equal(1, front.WebDeliveryRestrictionsProvidersCount);
        }

        [Fact]
        public void CheckAllowsWithDurationCostServiceZoneAndAsksCloudOncePerDistinctRequest()
        {
            Start();
            // A Wednesday noon order worth 700 lies inside 10:00 to 22:00 and within the first
            // standard rule, so the cost is 200.
            var order = Order("2025-01-15 12:00", 700);

            var result = front.CheckWebDeliveryRestrictions(order);

            Assert.True(result.Allow, result.Error);
            // Equals the 60 minutes carried both by the Zone intervals and by the delivery
            // settings in Restrictions.
            Assert.Equal(60, result.DeliveryDurationInMinutes);
            Assert.Equal(200, result.DeliveryCost);
            Assert.Equal(service.Id, result.DeliveryServiceProductId);
            Assert.Equal("Центр", result.Zone);
            // The result's coordinates are those of the cloud answer, 55.75, while the request
            // carries the order's own 55.7.
            Assert.Equal(55.75, result.Coordinates.Latitude);
            var request = cloud.AllowedRequests.Single();
            Assert.Equal(OrderServiceType.DeliveryByCourier, request.OrderServiceType);
            Assert.Equal("Москва", request.DeliveryPoint.Address.City);
            Assert.Equal(55.7, request.DeliveryPoint.Coordinates.Latitude);

            // A repeated identical check is answered without a new cloud request; changing the
            // house, or shifting latitude by 0.003, each forces one, so both count toward what
            // makes a request distinct.
            front.CheckWebDeliveryRestrictions(order);
            Assert.Single(cloud.AllowedRequests);
            ((Address)order.Address).House = "2";
            front.CheckWebDeliveryRestrictions(order);
            Assert.Equal(2, cloud.AllowedRequests.Count);
            order.Latitude = 55.703;
            front.CheckWebDeliveryRestrictions(order);
            Assert.Equal(3, cloud.AllowedRequests.Count);
        }

        /// <summary>
        /// Each row gives intervals in Zone's format, a delivery time, an order sum, and either the
        /// expected cost or a fragment of the refusal. The rows cover the one-hour lead before
        /// opening, the minimum sum, a Friday interval running past midnight (a Saturday 01:00
        /// order allowed, 03:00 refused), a one-minute versus a ten-minute gap between two
        /// intervals, equal open and close times, and a day with no interval.
        /// </summary>
        [Theory]
        [InlineData("3 10:00 22:00", "2025-01-15 12:00", 1500, "0")]
        [InlineData("3 10:00 22:00", "2025-01-15 10:30", 700, "Центр, график 1: Заказы с доставкой на 10:30 не принимаются: доставка занимает 01:00, график работы с 10:00 до 22:00.")]
        [InlineData("3 10:00 22:00", "2025-01-15 12:00", 300, "Центр, график 1: сумма заказа 300 менее минимальной 500")]
        [InlineData("5 22:00 02:00", "2025-01-18 01:00", 700, "200")]
        [InlineData("5 22:00 02:00", "2025-01-18 03:00", 700, "график работы с 00:00 до 02:00.")]
        [InlineData("3 10:00 14:00;3 14:01 22:00", "2025-01-15 14:30", 700, "200")]
        [InlineData("3 10:00 14:00;3 14:10 22:00", "2025-01-15 14:30", 700, "Центр, график 2: Заказы с доставкой на 14:30")]
        [InlineData("3 10:00 10:00", "2025-01-15 10:30", 700, "200")]
        [InlineData("1 10:00 22:00;5 10:00 22:00", "2025-01-15 12:00", 700, "Центр не доставляем.\nПричина: Заказы на Среда не принимаются. Дни работы: Пн, Пт.")]
        public void CheckAppliesWorkIntervalsMinimumSumAndCostRules(string intervals, string time, decimal sum, string costOrError)
        {
            cloud.Allowed = Answer(Item(Zone("Центр", 1, intervals)));
            Start();

            var result = front.CheckWebDeliveryRestrictions(Order(time, sum));

            // A parsable value, "0" included, is a cost and also demands an exact
            // CheckConditionResult; any other text must appear inside the refusal.
            if (decimal.TryParse(costOrError, out var cost))
                Assert.Equal(cost, Assert.IsType<CheckConditionResult>(result).DeliveryCost);
            else
            {
                Assert.False(result.Allow);
                Assert.True(result.Error.Contains(costOrError), result.Error);
            }
        }

        [Fact]
        public void CheckUsesZonesOfHostTerminalGroupByPriorityWithNullLowest()
        {
            var otherGroup = Guid.NewGuid();
            // The other group's zone has the best priority, 0, yet is ignored; among the host
            // group's zones 1 beats 2, and the zone with null priority ranks below both.
            cloud.Allowed = Answer(
                new AllowedItem(Organization, otherGroup, Zone("Чужая", 0, "3 10:00 22:00"), service),
                Item(Zone("Без приоритета", null, "3 10:00 22:00")),
                Item(Zone("Вторая", 2, "3 10:00 22:00")),
                Item(Zone("Первая", 1, "3 10:00 22:00")));
            Start();

            Assert.Equal("Первая", front.CheckWebDeliveryRestrictions(Order("2025-01-15 12:00", 700)).Zone);
        }

        [Fact]
        public void CheckSumLeavesOutAutoAddedAndDeliveryProducts()
        {
            Start();
            // The order holds 700 of plain product plus an auto-added 400 and a delivery product
            // 300; only the 700 may count, which gives cost 200.
            var autoAdded = Guid.NewGuid();
            front.AutoAdditionSettings = new AutoAdditionSettings(autoAdded);
            var order = Order("2025-01-15 12:00", 700, OrderServiceTypes.Delivery,
                new OrderProductItem(new Product(autoAdded), 400), new OrderProductItem(new Product(service.Id), 300));

            Assert.Equal(200, front.CheckWebDeliveryRestrictions(order).DeliveryCost);
        }

        [Theory]
        [InlineData(30, 45, 30)]
        [InlineData(null, 45, 45)]
        [InlineData(null, null, 50)]
        public void CheckDurationComesFromFrontSettingThenIntervalThenHostDefault(int? frontMinutes, int? intervalMinutes, int expected)
        {
            cloud.Allowed = Answer(Item(new ZoneSettings(1, "Центр", 1, "Polygon",
                new[] { new WorkInterval(new[] { DayOfWeek.Wednesday }, TimeSpan.FromHours(10), TimeSpan.FromHours(22), StandardRules, intervalMinutes) })));
            // Host defaults are set before Start and the front setting after it, so the test
            // expects the front setting read at check time; each row drops one source to show the
            // next one used.
            front.HostDeliverySettings = new HostDeliverySettings(TimeSpan.FromMinutes(50), TimeSpan.FromMinutes(20));
            Start();
            front.FrontDeliverySettings = new FrontDeliverySettings(frontMinutes == null ? (TimeSpan?)null : TimeSpan.FromMinutes(frontMinutes.Value), null);

            Assert.Equal(expected, front.CheckWebDeliveryRestrictions(Order("2025-01-15 12:00", 700)).DeliveryDurationInMinutes);
        }

        [Theory]
        [InlineData(OrderServiceTypes.Delivery, 60)]
        [InlineData(OrderServiceTypes.DeliveryPickUp, 30)]
        public void CheckAllowsZoneWithoutWorkIntervalsAlwaysAtCostZero(OrderServiceTypes type, int duration)
        {
            // Delivery gets a zone with no intervals, pickup gets no zone at all; either way a 100
            // order at 03:00 must pass at cost 0.
            cloud.Allowed = Answer(Item(type == OrderServiceTypes.Delivery ? new ZoneSettings(1, "Всегда", null, "Polygon", null) : null));
            Start();

            var result = front.CheckWebDeliveryRestrictions(Order("2025-01-15 03:00", 100, type));

            Assert.True(result.Allow, result.Error);
            Assert.Equal(0, result.DeliveryCost);
            Assert.Equal(duration, result.DeliveryDurationInMinutes);
            if (type == OrderServiceTypes.DeliveryPickUp)
            {
                // A pickup request carries no delivery point and asks as DeliveryByClient.
                Assert.Null(cloud.AllowedRequests.Single().DeliveryPoint);
                Assert.Equal(OrderServiceType.DeliveryByClient, cloud.AllowedRequests.Single().OrderServiceType);
            }
        }

        [Theory]
        [InlineData(700, 150)]
        [InlineData(1200, 0)]
        public void CheckTakesNullMinimumSumAsNoLowerLimit(decimal sum, decimal cost)
        {
            // The first rule has no minimum sum, so 700 is charged 150 instead of being refused,
            // while 1200 falls into the free rule.
            cloud.Allowed = Answer(Item(new ZoneSettings(1, "Центр", 1, "Polygon",
                new[] { new WorkInterval(new[] { DayOfWeek.Wednesday }, TimeSpan.FromHours(10), TimeSpan.FromHours(22),
                    new[] { new CostRule(150, 1000, null), new CostRule(0, null, 1000) }, 60) })));
            Start();

            var result = front.CheckWebDeliveryRestrictions(Order("2025-01-15 12:00", sum));

            Assert.True(result.Allow, result.Error);
            Assert.Equal(cost, result.DeliveryCost);
        }

        [Theory]
        [InlineData(true, true, OrderServiceTypes.Delivery, "Данные Web-ограничений на заказы отсутствуют. Transport не обрабатывает запрос.")]
        [InlineData(false, true, OrderServiceTypes.Delivery, "Данные Web-ограничений на заказы отсутствуют. Доставка отключена")]
        [InlineData(true, false, OrderServiceTypes.DeliveryPickUp, "Данные Web-ограничений на заказы отсутствуют. Заказы с самовывозом не принимаются.")]
        public void CheckRejectsWithReasonWhenCloudGivesNoAnswer(bool delivery, bool pickup, OrderServiceTypes type, string error)
        {
            // Allowed is null, so the allowed route replies 500; the expected reason follows the
            // delivery and pickup flags, and the duration is still 60 for delivery or 30 for
            // pickup.
            cloud.Restrictions = Restrictions(true, delivery, pickup);
            cloud.Allowed = null;
            Start();

            var result = front.CheckWebDeliveryRestrictions(Order("2025-01-15 12:00", 700, type));

            Assert.False(result.Allow);
            Assert.Equal(error, result.Error);
            Assert.Equal(type == OrderServiceTypes.Delivery ? 60 : 30, result.DeliveryDurationInMinutes);
        }

        [Theory]
        [InlineData(OrderServiceTypes.Delivery, "Ленина, 1 не доставляем.")]
        [InlineData(OrderServiceTypes.DeliveryPickUp, "Данный адрес находится вне зоны самовывоза.")]
        public void CheckRejectsWhenNoZoneOfHostTerminalGroup(OrderServiceTypes type, string error)
        {
            // The only zone belongs to another terminal group; a delivery refusal begins with the
            // order's address line, a pickup one with the pickup-area message.
            cloud.Allowed = Answer(new AllowedItem(Organization, Guid.NewGuid(), Zone("Чужая", 1, "3 10:00 22:00"), service));
            Start();

            var result = front.CheckWebDeliveryRestrictions(Order("2025-01-15 12:00", 700, type));

            Assert.False(result.Allow);
            Assert.StartsWith(error, result.Error);
        }

        [Fact]
        public void CheckThatFailsAllowsTheOrder()
        {
            Start();
            var order = Order("2025-01-15 12:00", 700);
            // Without an order type the check cannot run; the expected result is null, which the
            // test name reads as allowing the order.
            order.OrderType = null;

            Assert.Null(front.CheckWebDeliveryRestrictions(order));
        }

        [Fact]
        public void AddingDeliveryProductByHandIsRefused()
        {
            Start();
            var order = Order("2025-01-15 12:00", 700);
            front.CheckWebDeliveryRestrictions(order);
            var deliveryItem = new OrderProductItem(new Product(service.Id), 200);

            // After a check, adding the delivery service product by hand throws and leaves the
            // single product in place.
            var error = Assert.Throws<OperationCanceledException>(() => front.AddOrderItems(order, new[] { deliveryItem }));
            Assert.Equal("Ошибка добавления услуги доставки.", error.Message);
            Assert.Single(order.Items);

            // An ordinary product is still added; the delivery product is accepted while
            // FixedRestrictions is set and again once the plug-in is disposed, giving four items.
            front.AddOrderItems(order, new[] { new OrderProductItem(new Product(Guid.NewGuid()), 100) });
            order.FixedRestrictions = true;
            front.AddOrderItems(order, new[] { deliveryItem });
            order.FixedRestrictions = false;
            plugin.Dispose();
            plugin = null;
            front.AddOrderItems(order, new[] { deliveryItem });
            Assert.Equal(4, order.Items.Count);
        }

        /// <summary>
        /// Builds the plug-in and then reports Alive, so restrictions are loaded and the provider
        /// registered before any check.
        /// </summary>
        private void Start()
        {
            plugin = new WebDeliveryRestrictionsPlugin();
            front.SendExternalNotification("CloudApiConnectionStatus", "Alive");
        }

        /// <summary>
        /// Both settings name the front's own terminal group; the three flags switch the
        /// restrictions, delivery and pickup on or off.
        /// </summary>
        private GetDeliveryRestrictionsResponse Restrictions(bool enabled, bool delivery, bool pickup) =>
            new GetDeliveryRestrictionsResponse("Courier", enabled, new Settings(Organization, service,
                new OrganizationTgDeliverySettings(delivery, front.TerminalsGroup.Id, 60, null),
                new OrganizationTgSettings(pickup, front.TerminalsGroup.Id, null)));

        /// <summary>
        /// Every answer reports coordinates 55.75, 37.61, which the check returns in its result.
        /// </summary>
        private static GetAllowedRestrictionsResponse Answer(params AllowedItem[] items) =>
            new GetAllowedRestrictionsResponse(new Coordinates(55.75, 37.61), items, null);

        /// <summary>
        /// A row for this organization and the front's own terminal group; rows for another group
        /// are built inline.
        /// </summary>
        private AllowedItem Item(ZoneSettings zone) => new AllowedItem(Organization, front.TerminalsGroup.Id, zone, service);

        // intervals: "day open close;…" with day 0 = Sunday.
        private static ZoneSettings Zone(string name, int? priority, string intervals) =>
            new ZoneSettings(1, name, priority, "Polygon", intervals.Split(';').Select(interval => interval.Split(' ')).Select(part =>
                new WorkInterval(new[] { (DayOfWeek)int.Parse(part[0]) }, TimeSpan.Parse(part[1]), TimeSpan.Parse(part[2]), StandardRules, 60)).ToArray());

        /// <summary>
        /// One plain product priced at the given sum, plus any extra items, with fixed coordinates
        /// 55.7, 37.6 and a fixed street address; the time parses with the invariant culture.
        /// </summary>
        private static DeliveryOrder Order(string time, decimal sum, OrderServiceTypes type = OrderServiceTypes.Delivery, params IOrderRootItem[] more) =>
            new DeliveryOrder(new[] { new OrderProductItem(new Product(Guid.NewGuid()), sum) }.Concat(more).ToArray())
            {
                OrderType = new OrderType(type),
                ExpectedDeliverTime = DateTime.Parse(time, CultureInfo.InvariantCulture),
                Latitude = 55.7,
                Longitude = 37.6,
                Address = new Address { Street = new Street(Guid.NewGuid(), "Ленина", new City("Москва")), House = "1", Line1 = "Ленина, 1" }
            };
    }
}
