/*
 * Adds a button to the order edit screen that opens a window listing the customer's other delivery
 * orders and lets their items be ordered again into the delivery being edited. GetDeliveries turns
 * each earlier order into a DeliveryModel, and ToOrderItemModels builds the item models for it. A
 * dictionary shared through a closure maps each item model back to the front's original order
 * item. When the window asks to add a model, AddOrderItemToDelivery looks up that item, copies it
 * with its modifiers through an edit session and submits it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.DeliveryHistoryPlugin.Core;
using Brarovo.Front.Api.DeliveryHistoryPlugin.Core.SimpleIoC;
using Brarovo.Front.Api.DeliveryHistoryPlugin.Localization;
using Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels;
using Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels.Interfaces;
using Brarovo.Front.Api.DeliveryHistoryPlugin.Views;
using Brarovo.Front.Api.Editors;
using Brarovo.Front.Api.Editors.Stubs;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin
{
    /// <summary>
    /// The delivery history plug-in: a button on the order edit screen shows the customer's earlier deliveries, from
    /// which the waiter adds one item, or all available items of a delivery, to the delivery being edited.
    /// </summary>
    public sealed class DeliveryHistoryFrontPlugin : IFrontPlugin
    {
        /// <summary>
        /// Handle of the added button; disposing it in Dispose is the only cleanup the plug-in
        /// does.
        /// </summary>
        private readonly IDisposable button;

        public DeliveryHistoryFrontPlugin()
        {
            // Registered before any view model or window is created: both resolve them from the container.
            ContainerService.Instance.RegisterSingleton<ILogDeliveryHistoryPlugin>(new DeliveryHistoryPluginLog(PluginContext.Log));
            ContainerService.Instance.RegisterSingleton<IViewModelInterfaceResolver>(new ViewModelInterfaceResolver());
            // The button's caption is the window title; the front passes the order and the
            // operation service to the lambda.
            button = PluginContext.Operations.AddButtonToOrderEditScreen(UIResources.MainWindowTitle,
                x => ShowDeliveryHistory(x.order, x.operationService));
        }

        public void Dispose()
        {
            button.Dispose();
        }

        private static void ShowDeliveryHistory(IOrder order, IOperationService os)
        {
            // Other order kinds and deliveries without a customer open no window, since there is
            // no customer to match earlier orders against.
            if (!(order is IDeliveryOrder deliveryOrder) || deliveryOrder.Customer == null)
            {
                return;
            }

            ShowWindow(GetDeliveries(deliveryOrder, os));
        }

        /// <summary>
        /// The customer's earlier delivery orders, newest first; their items add themselves to <paramref name="order"/>.
        /// </summary>
        internal static IReadOnlyList<IDeliveryModel> GetDeliveries(IDeliveryOrder order, IOperationService os)
        {
            // Filled by ToOrderItemModels while the list below is built, and read when an item is
            // added. The item models are the keys, so the add action needs only the model the
            // window passes back.
            var orderItems = new Dictionary<IOrderItemModel, IOrderRootItem>();
            Action<IOrderItemModel> addOrderItemToDelivery = item => AddOrderItemToDelivery(order.Id, os, orderItems[item], item);

            // The current order is left out. Orders without a customer drop out because a null id
            // never equals the current customer's id. Example: deliveries expected at 12:00, 18:00
            // and 15:00 are listed as 18:00, 15:00, 12:00.
            return os.GetOrders(false, true)
                .OfType<IDeliveryOrder>()
                .Where(o => o.Id != order.Id && o.Customer?.Id == order.Customer.Id)
                .OrderByDescending(o => o.ExpectedDeliverTime)
                .Select(o => (IDeliveryModel)new DeliveryModel(o.Number, o.ExpectedDeliverTime,
                    ToOrderItemModels(o, os, addOrderItemToDelivery, orderItems), ToText(o.Address), o.ResultSum, addOrderItemToDelivery))
                .ToList();
        }

        private static IReadOnlyCollection<IOrderItemModel> ToOrderItemModels(IOrder order, IOperationService os,
            Action<IOrderItemModel> addOrderItemToDelivery, IDictionary<IOrderItemModel, IOrderRootItem> orderItems)
        {
            var models = new List<IOrderItemModel>();
            foreach (var orderItem in order.Items)
            {
                OrderItemModel model;
                // Deleted items and items of any other kind reach default and are skipped, so they
                // get no model and no dictionary entry.
                switch (orderItem)
                {
                    case IOrderProductItem productItem when !productItem.Deleted:
                        model = new ProductOrderItemModel(productItem.Product.Name, productItem.Amount, ToProductSize(productItem.Size),
                            IsAvailable(os, new[] { productItem.Product }, productItem.Modifiers),
                            productItem.Product.Id, ToModifierModels(productItem.Modifiers), addOrderItemToDelivery);
                        break;
                    case IOrderCompoundItem compoundItem when !compoundItem.Deleted:
                        // The secondary component may be missing; dropping nulls keeps the
                        // availability check from reading the product of a null component.
                        var components = new[] { compoundItem.PrimaryComponent, compoundItem.SecondaryComponent }.Where(c => c != null).ToList();
                        model = new CompoundOrderItemModel(compoundItem.Template.Name, compoundItem.Amount, ToProductSize(compoundItem.Size),
                            IsAvailable(os, components.Select(c => c.Product),
                                compoundItem.CommonModifiers.Concat(components.SelectMany(c => c.Modifiers))),
                            ToComponentModel(compoundItem.PrimaryComponent), ToComponentModel(compoundItem.SecondaryComponent),
                            ToModifierModels(compoundItem.CommonModifiers), addOrderItemToDelivery, compoundItem.Template.Id);
                        break;
                    default:
                        continue;
                }

                orderItems[model] = orderItem;
                models.Add(model);
            }

            return models;
        }

        /// <summary>
        /// An item can be added again while its products and modifiers are active in the front's menu.
        /// </summary>
        private static bool IsAvailable(IOperationService os, IEnumerable<IProduct> products, IEnumerable<IOrderModifierItem> modifiers)
        {
            // Every product of the item and of each modifier must be found by id and be active. A
            // product the front no longer finds counts as unavailable, because null is not true.
            // Example: an active pizza with one inactive topping is unavailable.
            return products.Concat(modifiers.Select(m => m.Product))
                .All(p => os.TryGetProductById(p.Id)?.IsActive == true);
        }

        private static ViewModels.Interfaces.IProductSize ToProductSize(Data.Assortment.IProductSize size)
        {
            return size == null ? null : new ProductSize(size.Name, size.Id);
        }

        private static IReadOnlyCollection<IModifierModel> ToModifierModels(IEnumerable<IOrderModifierItem> modifiers)
        {
            // A modifier without a product group gets a null group id.
            return modifiers
                .Select(m => (IModifierModel)new ModifierModel(m.Product.Name, m.Amount, m.Product.Id, m.ProductGroup?.Id))
                .ToList();
        }

        private static ICompoundOrderItemComponentModel ToComponentModel(IOrderCompoundItemComponent component)
        {
            return component == null
                ? null
                : new CompoundOrderItemComponentModel(component.Product.Name, component.Product.Id, ToModifierModels(component.Modifiers));
        }

        private static string ToText(IAddress address)
        {
            // Empty or missing parts are left out: street "Main", house "5" and no building give
            // "Main, 5". A null address gives null.
            return address == null
                ? null
                : string.Join(", ", new[] { address.Street?.Name, address.House, address.Building }.Where(s => !string.IsNullOrEmpty(s)));
        }

        /// <summary>
        /// Adds the earlier order item again to the delivery being edited, for its first guest, then counts it on the model.
        /// A failure is logged: it must not end the window's thread.
        /// </summary>
        private static void AddOrderItemToDelivery(Guid orderId, IOperationService os, IOrderRootItem orderItem, IOrderItemModel model)
        {
            try
            {
                // Read again for each item: every submitted change makes a new revision of the order.
                var order = os.TryGetOrderById(orderId) ?? throw new InvalidOperationException($"Order {orderId} no longer exists.");
                // Items go to the order's first guest. An order without guests throws here, and
                // the failure is logged below.
                var guest = order.Guests.First();
                var editSession = os.CreateEditSession();
                switch (orderItem)
                {
                    case IOrderProductItem productItem:
                        var newProductItem = editSession.AddOrderProductItem(productItem.Amount, productItem.Product, order, guest,
                            productItem.Size, OrderItemCourse.DefaultForOrderItem);
                        AddModifiers(editSession, order, newProductItem, productItem.Modifiers);
                        break;
                    case IOrderCompoundItem compoundItem:
                        var newCompoundItem = editSession.AddOrderCompoundItem(compoundItem.Amount, compoundItem.Template,
                            compoundItem.PrimaryComponent.Product, compoundItem.SecondaryComponent?.Product, order, guest, compoundItem.Size);
                        // Common modifiers go on the compound item itself, and each component's
                        // own modifiers go on the matching new component.
                        AddModifiers(editSession, order, newCompoundItem, compoundItem.CommonModifiers);
                        AddModifiers(editSession, order, newCompoundItem.PrimaryComponent, compoundItem.PrimaryComponent.Modifiers);
                        if (compoundItem.SecondaryComponent != null)
                        {
                            AddModifiers(editSession, order, newCompoundItem.SecondaryComponent, compoundItem.SecondaryComponent.Modifiers);
                        }
                        break;
                }
                // Submitted with the current user's credentials. The counter below changes only
                // when this call returns without throwing.
                os.SubmitChanges(editSession, os.GetCurrentUserCredentials());

                model.AddedCounter++;
                // Example: the third successful add sets AddedCounter to 3 and formats it into the
                // message.
                model.AddedMessage = string.Format(UIResources.AddedFormat, model.AddedCounter);
            }
            catch (Exception e)
            {
                // The exception is logged, not rethrown, so the counter and message keep their
                // earlier values.
                ContainerService.Instance.Resolve<ILogDeliveryHistoryPlugin>().Error($"Failed to add \"{model.Name}\" to order {orderId}", e);
            }
        }

        private static void AddModifiers(IEditSession editSession, IOrder order, INewOrderModifiableItemStub orderItem, IEnumerable<IOrderModifierItem> modifiers)
        {
            foreach (var modifier in modifiers)
            {
                editSession.AddOrderModifierItem(modifier.Amount, modifier.Product, modifier.ProductGroup, order, orderItem);
            }
        }

        /// <summary>
        /// Kept in a method of its own: WPF is loaded only when a window is shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ShowWindow(IEnumerable<IDeliveryModel> deliveries)
        {
            new WindowsShower(Process.GetCurrentProcess().Id).Show(new MainWindowViewModel(deliveries));
        }
    }
}
