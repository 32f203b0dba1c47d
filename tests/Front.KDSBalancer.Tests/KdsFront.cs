/*
 * Builds the shared test fixture: an in-memory front wired into PluginContext, the plug-in's
 * settings, a kitchen with one dish, a temporary data directory, and a local web server that
 * answers the cloud routes from CloudConfig and records each request. The constructor prepares
 * everything Start needs, because Start creates the plug-in, which reads the settings,
 * PluginContext and the base-address variable set here, and by default waits until Config.Instance
 * is loaded. Send and SendBalanced add orders for the plug-in to balance. Data, States, Shown and
 * Status read the results back, while Press and Call drive the buttons and external operations.
 * Dispose restores the console, stops the server and clears the config.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using Brarovo.Front.Api;
using Brarovo.Front.Api.Data.Kitchen;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.galveRio.Client;
using Brarovo.Front.Api.InMemory;
using Brarovo.Front.Api.KDSBalancerPlugin;
using Brarovo.Front.Api.KDSBalancerPlugin.Properties;
using Front.Tests.Shared;
using Newtonsoft.Json;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Front.KDSBalancer.Tests
{
    /// <summary>
    /// The in-memory front with the plug-in's settings, a cloud on 127.0.0.1 serving the KDS routes, a kitchen and a dish;
    /// the front's log is captured.
    /// </summary>
    public sealed class KdsFront : IDisposable
    {
        /// <summary>
        /// The service name under which the plug-in's external operations are registered; Call and
        /// the start-up tests select operations by it.
        /// </summary>
        public const string Service = "Brarovo.Front.Api.KDSBalancerPlugin";
        /// <summary>
        /// Captured once, when the type is first used, so Dispose can put back the real console
        /// after each fixture redirects it.
        /// </summary>
        private static readonly TextWriter ConsoleOut = Console.Out;
        /// <summary>
        /// Collects everything written to the console while the fixture lives; it is wrapped in
        /// TextWriter.Synchronized before being installed, so writes from several threads do not
        /// corrupt it.
        /// </summary>
        private readonly StringWriter log = new StringWriter();
        private readonly LocalWeb cloud;

        public InMemoryFront Front { get; } = new InMemoryFront();
        public ViewManager Vm => (ViewManager)Front.ViewManager;
        public Kitchen Kitchen { get; } = new Kitchen();
        public Product Dish { get; }
        /// <summary>
        /// A fresh directory under the temp path for each fixture, so stored order data and
        /// config.json never carry over between tests.
        /// </summary>
        public string Dir { get; } = Path.Combine(Path.GetTempPath(), "kds-" + Guid.NewGuid().ToString("N"));
        /// <summary>What the cloud serves at /api/internal/kor/config; null answers 500.</summary>
        public Data CloudConfig { get; set; }
        /// <summary>
        /// Filled by Answer under a lock on the list itself; tests read it after the operations
        /// they check have returned.
        /// </summary>
        public List<(string Route, string Body)> CloudRequests { get; } = new List<(string, string)>();
        public KDSBalancerPlugin Plugin { get; private set; }

        /// <summary>
        /// mode and balancingParameters go straight into the plug-in settings. Static state is
        /// reset here: the settings, Config.Instance, PluginContext and the console. That is why
        /// the assembly turns off parallel tests.
        /// </summary>
        public KdsFront(string mode = "Default", params string[] balancingParameters)
        {
            Directory.CreateDirectory(Dir);
            Front.DataStorageDirectoryPath = Dir;
            Dish = Front.AddProduct("Burger");
            Settings.Default["is_enabled"] = true;
            Settings.Default["balancingMode"] = mode;
            var parameters = new StringCollection();
            parameters.AddRange(balancingParameters);
            Settings.Default["balancingParameters"] = parameters;
            // Clears any config left by an earlier test, so that Start's wait really waits for
            // this fixture's load.
            Config.Instance = null;
            PluginContext.ShutdownReason = null;
            Console.SetOut(TextWriter.Synchronized(log));
            PluginContext.Log = new ConsoleLog();
            PluginContext.Operations = Front;
            PluginContext.Notifications = Front;
            PluginContext.Integration = Front;
            // Default cloud config: one group holding queues 1 and 2, with K1 showing queue 1 and
            // K2 showing queue 2.
            CloudConfig = new Data
            {
                queueGroups = new List<QueueGroup> { Group(1, "", 1, 2) },
                terminals = new List<Terminal> { Terminal("K1", t => t.ordersPredicate.showQueueCodes.Add(1)), Terminal("K2", t => t.ordersPredicate.showQueueCodes.Add(2)) }
            };

            // The server is created first so its address is known. The address is then published
            // under the client's base-address variable without a trailing slash, and Start must
            // follow for the plug-in to see it.
            cloud = new LocalWeb(Answer);
            Environment.SetEnvironmentVariable(GalveRioClient.BaseAddressVariable, cloud.BaseAddress.TrimEnd('/'));
        }

        public string Log => log.ToString();

        public KDSBalancerPlugin Start(bool waitForConfig = true)
        {
            // Creating the plug-in is what starts it; with waitForConfig false the caller can
            // check start-up effects, such as a shutdown, that never load a config.
            Plugin = new KDSBalancerPlugin();
            if (waitForConfig)
                Until(() => Config.Instance != null);
            return Plugin;
        }

        /// <summary>
        /// Every list is created empty so callers can add to them in set; the single main-items
        /// predicate routes this fixture's kitchen by its id as text.
        /// </summary>
        public Terminal Terminal(string code, Action<Terminal> set = null)
        {
            var terminal = new Terminal
            {
                id = "id-" + code, code = code, name = "Terminal " + code, isActive = true, bumpUnpaidOrders = true,
                ordersPredicate = new OrdersPredicate { showOrderTypes = new List<string>(), showQueueCodes = new List<int>(), showSourceCodes = new List<string>(), showStatuses = new List<string>() },
                mainItemsPredicates = new List<MainItemsPredicate> { new MainItemsPredicate { productionPlaceCode = Kitchen.Id.ToString() } },
                backupTerminalCodes = new List<string>()
            };
            // set runs after the defaults, so it can override any of them, including replacing the
            // predicate lists.
            set?.Invoke(terminal);
            return terminal;
        }

        /// <summary>
        /// An empty source gives an empty sources list rather than a list holding one empty string;
        /// every queue starts active with no restricted places.
        /// </summary>
        public static QueueGroup Group(int code, string source, params int[] queues) => new QueueGroup
        {
            code = code, name = "Group " + code, sources = source == "" ? new List<string>() : new List<string> { source },
            queues = queues.Select(q => new Queue { code = q, name = "Queue " + q, isActive = true, restrictedProductionPlaces = new List<string>() }).ToList()
        };

        /// <summary>An order of the given sum with a kitchen order of the dish (one Idle item unless items are given).</summary>
        public KitchenOrder Send(string origin = "POS", decimal sum = 100m, Guid? group = null, params IKitchenOrderCookingItem[] items)
        {
            // Each kitchen order gets its own front order with the dish at the given sum;
            // BaseOrderId links the two, and tests use it to change the order's status.
            var order = Front.AddOrder(new Order(new OrderProductItem(Dish, sum)));
            return Front.AddKitchenOrder(new KitchenOrder
            {
                BaseOrderId = order.Id, OriginName = origin, GroupKitchenOrderId = group,
                Items = items.Length > 0 ? items : new IKitchenOrderCookingItem[] { Item() }
            });
        }

        public KitchenOrderProductItem Item(KitchenOrderItemProcessingStatus status = KitchenOrderItemProcessingStatus.Idle) =>
            new KitchenOrderProductItem { Kitchen = Kitchen, Product = Dish, ProcessingStatus = status };

        /// <summary>Sends a kitchen order and waits until the plug-in has stored its actions.</summary>
        public KitchenOrder SendBalanced(string origin = "POS", decimal sum = 100m, Guid? group = null)
        {
            var kitchenOrder = Send(origin, sum, group);
            // Data is null until the plug-in has stored something, so the null-conditionals keep
            // the poll from throwing while it waits.
            Until(() => Data(kitchenOrder.Id)?.items?.Count > 0);
            return kitchenOrder;
        }

        /// <summary>
        /// Both readers return null while the plug-in has stored nothing under the key.
        /// </summary>
        public KitchenOrderData Data(Guid kitchenOrderId) => Read<KitchenOrderData>(kitchenOrderId, KDSBalancerPlugin.PluginData);
        public KitcheOrderStateData States(Guid kitchenOrderId) => Read<KitcheOrderStateData>(kitchenOrderId, KDSBalancerPlugin.PluginKitchenOrderStates);

        /// <summary>The terminal codes with an order-level action on the kitchen order.</summary>
        public string[] Shown(Guid kitchenOrderId) => Data(kitchenOrderId).actions.Select(a => a.terminalCode).OrderBy(c => c).ToArray();

        /// <summary>
        /// Reads only the first item's status, which for these tests is the dish.
        /// </summary>
        public KitchenOrderItemProcessingStatus Status(Guid kitchenOrderId) => Front.GetKitchenOrderById(kitchenOrderId).Items[0].ProcessingStatus;

        /// <summary>
        /// Serialises the request to JSON and returns the plug-in's answer text unparsed; a null
        /// request is sent as the text null.
        /// </summary>
        public string Call(string operation, object request) =>
            Front.CallExternalOperation<string, string>(Service, operation, JsonConvert.SerializeObject(request));

        /// <summary>Presses a plug-ins menu button. Process.Start of a text file throws here (no viewer), which ends the button there.</summary>
        public void Press(string caption)
        {
            try
            {
                Front.ClickPluginsMenuButton(caption);
            }
            catch (Win32Exception)
            {
            }
        }

        /// <summary>
        /// Polls every 50 ms and throws TimeoutException once the deadline has passed; a condition
        /// that is already true returns at once without sleeping.
        /// </summary>
        public static void Until(Func<bool> condition, int seconds = 20)
        {
            var deadline = DateTime.UtcNow.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.UtcNow > deadline)
                    throw new TimeoutException("The condition was not met in time.");
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            // Config.Instance is static and shared by every fixture, so it is cleared here as well
            // as in the constructor.
            Console.SetOut(ConsoleOut);
            cloud.Dispose();
            Config.Instance = null;
        }

        private T Read<T>(Guid kitchenOrderId, string key)
        {
            // Missing data gives default(T), which is null for the data classes read here.
            var json = Front.TryGetPublicKitchenOrderExternalData(kitchenOrderId, key);
            return json == null ? default(T) : JsonConvert.DeserializeObject<T>(json);
        }

        private (int, string) Answer(string route, string body)
        {
            // Locked because the server may answer requests on threads other than the test's.
            lock (CloudRequests)
                CloudRequests.Add((route, body));
            // Read once, so the null check and the serialisation see the same value even if a test
            // swaps CloudConfig meanwhile.
            var config = CloudConfig;
            // Example: with CloudConfig null, the config route answers 500 with body {}, as does
            // any unknown route; set-status always answers 200 with error false.
            var answer = route == "/api/internal/kor/config"
                ? config == null ? null : JsonConvert.SerializeObject(new KdsConfigResponse { data = config })
                : route == "/api/internal/kor/terminal/set-status" ? "{\"error\":false}" : null;
            return (answer == null ? 500 : 200, answer ?? "{}");
        }
    }
}
