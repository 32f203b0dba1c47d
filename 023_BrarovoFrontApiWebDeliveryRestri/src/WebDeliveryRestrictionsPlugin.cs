/*
 * Blocks manual adding of the delivery service product to delivery orders. The constructor builds
 * a DI container of singletons, resolves the services it needs and subscribes to the
 * BeforeAddOrderItems notification. The handler throws to cancel adding when the items include the
 * product whose id the restrictions provider reports. Everything created is pushed onto a stack,
 * which Dispose releases in reverse order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Brarovo.Front.Api;
using Brarovo.Front.Api.Attributes;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.UI;
using Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Resources;
using Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Services;
using Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Services.Interfaces;

namespace Brarovo.Front.Api.WebDeliveryRestrictionsPlugin
{
    [PluginLicenseModuleId(21092901)]
    public class WebDeliveryRestrictionsPlugin : IFrontPlugin, IDisposable
    {
        /// <summary>
        /// A stack makes Dispose release items in reverse order, so the order-items subscription is
        /// disposed before the service provider it depends on.
        /// </summary>
        private readonly Stack<IDisposable> disposables = new Stack<IDisposable>();
        private IRestrictionsProvider restrictionsProvider;
        private readonly IServiceProvider serviceProvider;
        ILog log;

        public WebDeliveryRestrictionsPlugin()
        {
            serviceProvider = ConfigureServices();
            if (serviceProvider is IDisposable disposableServices)
                disposables.Push(disposableServices);

            // This must run before the log call below, because it assigns log and
            // restrictionsProvider.
            InitializeServices();
            disposables.Push(serviceProvider.GetRequiredService<INotificationService>().BeforeAddOrderItems
                .Subscribe(x => BeforeAddOrderItemsHandler(x.order, x.addingItems, x.vm)));
            log.Info("WebDeliveryRestrictionsPlugin started.");
        }

        static IServiceProvider ConfigureServices()
        {
            var services = new ServiceCollection();

            // These factories read PluginContext when the service is first resolved, not when it
            // is registered.
            services.AddSingleton(_ => PluginContext.Log);
            services.AddSingleton(_ => PluginContext.Operations);
            services.AddSingleton(_ => PluginContext.Notifications);
            services.AddSingleton<ICloudApiClient, CloudApiClientWrapper>();
            services.AddSingleton<ICloudApiStatusService, CloudApiStatusService>();
            services.AddSingleton<IDeliveryRestrictionsService, DeliveryRestrictionsService>();
            services.AddSingleton<IRestrictionsProvider, RestrictionsProvider>();

            return services.BuildServiceProvider();
        }

        void InitializeServices()
        {
            log = serviceProvider.GetRequiredService<ILog>();
            // The result is discarded, but resolving it makes the container construct this
            // singleton now, at plugin start.
            serviceProvider.GetRequiredService<IDeliveryRestrictionsService>();
            restrictionsProvider = serviceProvider.GetRequiredService<IRestrictionsProvider>();
        }

        private void BeforeAddOrderItemsHandler(IOrder order, IReadOnlyCollection<IOrderRootItem> addingItems, IViewManager vm)
        {
            // Skip not delivery or immutable order
            if (!(order is IDeliveryOrder deliveryOrder) || deliveryOrder.FixedRestrictions)
                return;

            // Skip if delivery service type is unknown
            var deliveryServiceProductId = restrictionsProvider.DeliveryServiceProductId;
            // With no known delivery service product id there is nothing to protect, so every item
            // is allowed.
            if (!deliveryServiceProductId.HasValue)
                return;

            // Delivery service can only be added automatically. Cancel adding manual
            var deliveryServiceProduct = addingItems.OfType<IOrderProductItem>()
                .FirstOrDefault(item => item.Product.Id == deliveryServiceProductId);
            // One matching product item among several is enough to throw, and OfType ignores items
            // that are not product items.
            if (deliveryServiceProduct != null)
                throw new OperationCanceledException(RestrictionsResources.ManualAddingDeliveryServiceError);
        }

        public void Dispose()
        {
            while (disposables.Any())
            {
                var disposable = disposables.Pop();
                // Each disposal is guarded, so a RemotingException from one item does not stop the
                // remaining items from being popped and disposed.
                try
                {
                    disposable.Dispose();
                } catch(System.Runtime.Remoting.RemotingException ) { }
            }
            log.Info("WebDeliveryRestrictionsPlugin stopped.");
        }
    }
}
