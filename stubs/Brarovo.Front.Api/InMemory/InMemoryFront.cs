// Stand-in for the front program's plug-in API (not the real thing): a small in-memory front behind PluginContext.Operations and .Notifications. It holds the terminal group and its settings, the external notifications, the registered providers, and adds items to orders.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Brarovo.Front.Api.Data.Brd.WebDeliveryRestrictions;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.UI;

namespace Brarovo.Front.Api.InMemory
{
    public partial class InMemoryFront : IOperationService, INotificationService
    {
        private readonly object sync = new object();
        private readonly Dictionary<string, ReplaySubject<string>> externalNotifications = new Dictionary<string, ReplaySubject<string>>();
        private readonly List<Func<IDeliveryOrder, CheckConditionResult>> webDeliveryRestrictionsProviders = new List<Func<IDeliveryOrder, CheckConditionResult>>();
        private readonly Subject<IFrontDeliverySettings> frontDeliverySettingsChanged = new Subject<IFrontDeliverySettings>();
        private readonly Subject<IAutoAdditionSettings> autoAdditionSettingsChanged = new Subject<IAutoAdditionSettings>();
        private readonly Subject<(IOrder order, IReadOnlyCollection<IOrderRootItem> addingItems, IViewManager vm)> beforeAddOrderItems =
            new Subject<(IOrder order, IReadOnlyCollection<IOrderRootItem> addingItems, IViewManager vm)>();
        private IFrontDeliverySettings frontDeliverySettings = new FrontDeliverySettings(null, null);
        private IAutoAdditionSettings autoAdditionSettings;

        public ITerminalsGroup TerminalsGroup { get; set; } = new TerminalsGroup(Guid.NewGuid(), "Terminal group");

        public IHostDeliverySettings HostDeliverySettings { get; set; } =
            new HostDeliverySettings(TimeSpan.FromMinutes(60), TimeSpan.FromMinutes(30));

        public IViewManager ViewManager { get; set; } = new ViewManager();

        public IFrontDeliverySettings FrontDeliverySettings
        {
            get { return frontDeliverySettings; }
            set
            {
                frontDeliverySettings = value ?? throw new ArgumentNullException(nameof(value));
                frontDeliverySettingsChanged.OnNext(value);
            }
        }

        public IAutoAdditionSettings AutoAdditionSettings
        {
            get { return autoAdditionSettings; }
            set
            {
                autoAdditionSettings = value;
                autoAdditionSettingsChanged.OnNext(value);
            }
        }

        public IObservable<IFrontDeliverySettings> FrontDeliverySettingsChanged => frontDeliverySettingsChanged.AsObservable();

        public IObservable<IAutoAdditionSettings> AutoAdditionSettingsChanged => autoAdditionSettingsChanged.AsObservable();

        public IObservable<(IOrder order, IReadOnlyCollection<IOrderRootItem> addingItems, IViewManager vm)> BeforeAddOrderItems =>
            beforeAddOrderItems.AsObservable();

        public IFrontDeliverySettings GetFrontDeliverySettings() => frontDeliverySettings;

        public IAutoAdditionSettings TryGetAutoAdditionSettings() => autoAdditionSettings;

        public ITerminalsGroup GetHostTerminalsGroup() => TerminalsGroup;

        public IHostDeliverySettings GetHostDeliverySettings() => HostDeliverySettings;

        public IObservable<string> GetExternalNotificationSubscription(string name) => GetExternalNotification(name).AsObservable();

        /// <summary>Sends an external notification; the last one of each name is replayed to late subscribers.</summary>
        public void SendExternalNotification(string name, string message) => GetExternalNotification(name).OnNext(message);

        public IDisposable RegisterWebDeliveryRestrictionsProvider(Func<IDeliveryOrder, CheckConditionResult> provider)
        {
            if (provider == null)
                throw new ArgumentNullException(nameof(provider));
            lock (sync)
                webDeliveryRestrictionsProviders.Add(provider);
            return Disposable.Create(() =>
            {
                lock (sync)
                    webDeliveryRestrictionsProviders.Remove(provider);
            });
        }

        public int WebDeliveryRestrictionsProvidersCount
        {
            get { lock (sync) return webDeliveryRestrictionsProviders.Count; }
        }

        /// <summary>Asks the registered providers, one call at a time; the first answer counts, null means allowed.</summary>
        public CheckConditionResult CheckWebDeliveryRestrictions(IDeliveryOrder order)
        {
            lock (sync)
                return webDeliveryRestrictionsProviders.Select(provider => provider(order)).FirstOrDefault(result => result != null);
        }

        /// <summary>Adds items to an order after the before-add notification; a subscriber that throws cancels the adding.</summary>
        public void AddOrderItems(IOrder order, IReadOnlyCollection<IOrderRootItem> items)
        {
            if (!(order is Order inMemoryOrder))
                throw new NotSupportedException("Only orders of this in-memory front can be changed.");
            beforeAddOrderItems.OnNext((order, items, ViewManager));
            inMemoryOrder.AddItems(items);
        }

        private ReplaySubject<string> GetExternalNotification(string name)
        {
            lock (sync)
            {
                if (!externalNotifications.TryGetValue(name, out var subject))
                    externalNotifications[name] = subject = new ReplaySubject<string>(1);
                return subject;
            }
        }
    }
}
