// Stand-in for the front program's plug-in API (not the real thing): the dine-in part of the in-memory front: products and
// the menu sections that include them, the terminal group's sections and tables, dine-in orders with guests and items,
// removal types, users by PIN, plug-in buttons, the order on the edit screen, edit sessions, bill, payment and split.
// Notifications the front raises by itself are queued and raised one after another, never from inside another
// notification's handler; bill and payment raise theirs synchronously and are cancelled by an OperationCanceledException.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Subjects;
using System.Security.Authentication;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Screens;
using Brarovo.Front.Api.Data.Security;
using Brarovo.Front.Api.Editors;
using Brarovo.Front.Api.UI;

namespace Brarovo.Front.Api.InMemory
{
    public partial class InMemoryFront : IIntegrationService
    {
        /// <summary>The setting for the data storage folder; when unset, a folder under the temporary folder.</summary>
        public const string DataStorageDirectoryVariable = "FRONT_DATA_STORAGE_DIRECTORY";

        private readonly object stateSync = new object();
        private readonly Dictionary<Guid, Product> products = new Dictionary<Guid, Product>();
        private readonly Dictionary<Guid, List<IRestaurantSection>> menuSectionsByProduct = new Dictionary<Guid, List<IRestaurantSection>>();
        private readonly List<IRestaurantSection> sections = new List<IRestaurantSection>();
        private readonly Dictionary<Guid, Order> orders = new Dictionary<Guid, Order>();
        private readonly List<RemovalType> removalTypes = new List<RemovalType>();
        private readonly Dictionary<string, Credentials> usersByPin = new Dictionary<string, Credentials>();
        private readonly List<(string caption, Action<(IViewManager vm, IReceiptPrinter printer)> callback)> pluginsMenuButtons =
            new List<(string, Action<(IViewManager, IReceiptPrinter)>)>();
        private readonly List<(string caption, Action<(IOrder order, IOperationService operationService, IViewManager viewManager)> callback)> orderEditScreenButtons =
            new List<(string, Action<(IOrder, IOperationService, IViewManager)>)>();
        private Guid? currentOrderId;
        private int lastOrderNumber;
        private bool editingCurrentOrder;
        private readonly Queue<Action<(IOrder order, IOperationService os, IViewManager vm)>> pendingCurrentOrderEdits =
            new Queue<Action<(IOrder order, IOperationService os, IViewManager vm)>>();

        private readonly object dispatchSync = new object();
        private readonly Queue<Action> pendingNotifications = new Queue<Action>();
        private bool dispatching;

        private readonly Subject<(CultureInfo Culture, CultureInfo UiCulture)> currentCultureChanged = new Subject<(CultureInfo, CultureInfo)>();
        private readonly Subject<(IOrder order, IOperationService operationService, IViewManager viewManager)> navigatingToPaymentScreen =
            new Subject<(IOrder, IOperationService, IViewManager)>();
        private readonly Subject<(IOrder order, IOperationService operationService, IViewManager viewManager)> beforeOrderBill =
            new Subject<(IOrder, IOperationService, IViewManager)>();
        private readonly Subject<IScreen> screenChanged = new Subject<IScreen>();
        private readonly Subject<EntityChangedEventArgs<IOrder>> orderChanged = new Subject<EntityChangedEventArgs<IOrder>>();
        private readonly Subject<EntityChangedEventArgs<ITerminalsGroup>> terminalsGroupChanged = new Subject<EntityChangedEventArgs<ITerminalsGroup>>();
        private readonly Subject<EntityChangedEventArgs<IRestaurantSection>> restaurantSectionChanged = new Subject<EntityChangedEventArgs<IRestaurantSection>>();
        private readonly Subject<IProduct> productChanged = new Subject<IProduct>();
        private readonly Subject<(IOrder parent, IOrder child, IOperationService os, IViewManager vm)> childOrderCreated =
            new Subject<(IOrder, IOrder, IOperationService, IViewManager)>();

        public string DataStorageDirectoryPath { get; set; } =
            Environment.GetEnvironmentVariable(DataStorageDirectoryVariable) ?? Path.Combine(Path.GetTempPath(), "front-data-storage");

        public bool IsMainTerminal { get; set; } = true;

        public IReceiptPrinter ReceiptPrinter { get; set; }

        public List<(string Message, string Source, TimeSpan Duration)> NotificationMessages { get; } = new List<(string, string, TimeSpan)>();

        public List<(string Message, string Source, TimeSpan Duration)> WarningMessages { get; } = new List<(string, string, TimeSpan)>();

        // The subjects themselves are handed out: an exception a handler lets escape reaches the operation that raised
        // the notification and leaves the subscription in place.
        public IObservable<(CultureInfo Culture, CultureInfo UiCulture)> CurrentCultureChanged => currentCultureChanged;
        public IObservable<(IOrder order, IOperationService operationService, IViewManager viewManager)> NavigatingToPaymentScreen => navigatingToPaymentScreen;
        public IObservable<(IOrder order, IOperationService operationService, IViewManager viewManager)> BeforeOrderBill => beforeOrderBill;
        public IObservable<IScreen> ScreenChanged => screenChanged;
        public IObservable<EntityChangedEventArgs<IOrder>> OrderChanged => orderChanged;
        public IObservable<EntityChangedEventArgs<ITerminalsGroup>> TerminalsGroupChanged => terminalsGroupChanged;
        public IObservable<EntityChangedEventArgs<IRestaurantSection>> RestaurantSectionChanged => restaurantSectionChanged;
        public IObservable<IProduct> ProductChanged => productChanged;
        public IObservable<(IOrder parent, IOrder child, IOperationService os, IViewManager vm)> ChildOrderCreated => childOrderCreated;

        public string GetDataStorageDirectoryPath() => DataStorageDirectoryPath;

        public IReadOnlyList<string> PluginsMenuButtons
        {
            get { lock (stateSync) return pluginsMenuButtons.Select(b => b.caption).ToList(); }
        }

        public IReadOnlyList<string> OrderEditScreenButtons
        {
            get { lock (stateSync) return orderEditScreenButtons.Select(b => b.caption).ToList(); }
        }

        public IDisposable AddButtonToPluginsMenu(string caption, Action<(IViewManager vm, IReceiptPrinter printer)> callback) =>
            AddButton(pluginsMenuButtons, caption, callback);

        public IDisposable AddButtonToOrderEditScreen(string caption, Action<(IOrder order, IOperationService operationService, IViewManager viewManager)> callback) =>
            AddButton(orderEditScreenButtons, caption, callback);

        /// <summary>The waiter presses a plugins menu button.</summary>
        public void ClickPluginsMenuButton(string caption)
        {
            var callback = FindButton(pluginsMenuButtons, caption);
            RaiseNow(() => callback((ViewManager, ReceiptPrinter)));
        }

        /// <summary>The waiter presses a button on the edit screen of the open order.</summary>
        public void ClickOrderEditScreenButton(string caption)
        {
            var callback = FindButton(orderEditScreenButtons, caption);
            var order = CurrentOrder ?? throw new InvalidOperationException("No order is open.");
            RaiseNow(() => callback((order, this, ViewManager)));
        }

        public IOrder CurrentOrder
        {
            get { lock (stateSync) return currentOrderId is Guid id && orders.TryGetValue(id, out var order) ? order : null; }
        }

        public void TryEditCurrentOrder(Action<(IOrder order, IOperationService os, IViewManager vm)> callback)
        {
            lock (stateSync)
            {
                if (currentOrderId == null)
                    throw new NotSupportedException("No order is open on the edit screen.");
                if (editingCurrentOrder)
                {
                    pendingCurrentOrderEdits.Enqueue(callback);
                    return;
                }
                editingCurrentOrder = true;
            }

            try
            {
                callback((CurrentOrder, this, ViewManager));
            }
            finally
            {
                while (true)
                {
                    Action<(IOrder order, IOperationService os, IViewManager vm)> next;
                    IOrder order;
                    lock (stateSync)
                    {
                        order = CurrentOrder;
                        if (pendingCurrentOrderEdits.Count == 0 || order == null)
                        {
                            pendingCurrentOrderEdits.Clear();
                            editingCurrentOrder = false;
                            break;
                        }
                        next = pendingCurrentOrderEdits.Dequeue();
                    }
                    try
                    {
                        next((order, this, ViewManager));
                    }
                    catch (Exception e)
                    {
                        PluginContext.Log?.Error("A queued edit of the current order failed.", e);
                    }
                }
            }
        }

        public IEnumerable<IOrder> GetOrders(bool includeDeleted, bool includeDeliveryOrders)
        {
            lock (stateSync)
                return orders.Values
                    .Where(o => includeDeleted || o.Status != OrderStatus.Deleted)
                    .Where(o => includeDeliveryOrders || !(o is IDeliveryOrder))
                    .ToList();
        }

        public IOrder TryGetOrderById(Guid orderId)
        {
            lock (stateSync)
                return orders.TryGetValue(orderId, out var order) ? order : null;
        }

        public ITerminalSettings GetHostTerminalSettings() => new TerminalSettings(IsMainTerminal);

        public void AddNotificationMessage(string message, string source, TimeSpan duration)
        {
            lock (stateSync)
                NotificationMessages.Add((message, source, duration));
        }

        public void AddWarningMessage(string message, string source, TimeSpan duration)
        {
            lock (stateSync)
                WarningMessages.Add((message, source, duration));
        }

        public IReadOnlyList<IRemovalType> GetActiveRemovalTypes()
        {
            lock (stateSync)
                return removalTypes.Where(r => r.IsActive).ToList();
        }

        public IEnumerable<IRestaurantSection> GetIncludedInMenuSectionsByProduct(IProduct product)
        {
            lock (stateSync)
                return menuSectionsByProduct.TryGetValue(product.Id, out var included) ? included.ToList() : new List<IRestaurantSection>();
        }

        public IProduct TryGetProductById(Guid productId)
        {
            lock (stateSync)
                return products.TryGetValue(productId, out var product) ? product : null;
        }

        public IReadOnlyCollection<IRestaurantSection> GetTerminalsGroupRestaurantSections(ITerminalsGroup terminalsGroup)
        {
            lock (stateSync)
                return terminalsGroup?.Id == TerminalsGroup.Id ? sections.ToList() : new List<IRestaurantSection>();
        }

        public IEditSession CreateEditSession() => new EditSession();

        public void SubmitChanges(IEditSession editSession, ICredentials credentials)
        {
            if (!(editSession is EditSession session))
                throw new ArgumentException("The session was not created by this front.", nameof(editSession));

            IReadOnlyList<Order> changed;
            lock (stateSync)
            {
                if (!(credentials is Credentials user) || !usersByPin.ContainsValue(user))
                    throw new UnauthorizedAccessException("Changes need the credentials of a user of this front.");
                changed = session.Apply(orders);
                foreach (var order in changed)
                    orders[order.Id] = order;
            }

            foreach (var order in changed)
                RaiseOrderChanged(EntityEventType.OnUpdate, order);
        }

        public ICredentials AuthenticateByPin(string pin)
        {
            lock (stateSync)
                return pin != null && usersByPin.TryGetValue(pin, out var user) ? user : throw new AuthenticationException("Wrong PIN.");
        }

        public void AddUser(string name, string pin)
        {
            lock (stateSync)
                usersByPin[pin] = new Credentials(name);
        }

        public RemovalType AddRemovalType(string name, WriteoffType writeoffType, bool isActive = true)
        {
            var removalType = new RemovalType(name, writeoffType, isActive);
            lock (stateSync)
                removalTypes.Add(removalType);
            return removalType;
        }

        /// <summary>Adds a dish to the menu of the given sections.</summary>
        public Product AddProduct(string name, params IRestaurantSection[] includedInMenuOf)
        {
            var product = new Product(Guid.NewGuid()) { Name = name };
            lock (stateSync)
            {
                products[product.Id] = product;
                menuSectionsByProduct[product.Id] = includedInMenuOf.ToList();
            }
            return product;
        }

        /// <summary>Changes a product in place and notifies of it.</summary>
        public void ChangeProduct(Product product, Action<Product> change)
        {
            lock (stateSync)
                change(product);
            RaiseQueued(() => productChanged.OnNext(product));
        }

        /// <summary>Adds a section with new tables of the given numbers to the terminal group.</summary>
        public RestaurantSection AddSection(string name, params int[] tableNumbers)
        {
            var section = new RestaurantSection(name, tableNumbers.Select(n => new Table(n, $"Table {n}")));
            foreach (Table table in section.Tables)
                table.RestaurantSection = section;
            lock (stateSync)
                sections.Add(section);
            RaiseQueued(() => restaurantSectionChanged.OnNext(new EntityChangedEventArgs<IRestaurantSection>(EntityEventType.OnInsert, section)));
            return section;
        }

        /// <summary>Sets the default table of the terminal group (the table of orders waiting for pickup).</summary>
        public void SetDefaultTable(ITable table)
        {
            var group = (TerminalsGroup)TerminalsGroup;
            lock (stateSync)
                group.DefaultTable = table;
            RaiseQueued(() => terminalsGroupChanged.OnNext(new EntityChangedEventArgs<ITerminalsGroup>(EntityEventType.OnUpdate, group)));
        }

        /// <summary>Opens a new dine-in order on a table with the given guests.</summary>
        public Order CreateOrder(ITable table, int estimatedGuestsCount, int guestsCount = 1)
        {
            return AddOrder(new Order
            {
                Tables = new[] { table },
                EstimatedGuestsCount = estimatedGuestsCount,
                Guests = Enumerable.Range(0, guestsCount).Select(rank => (IOrderGuestItem)new OrderGuestItem(rank, $"Guest {rank + 1}")).ToList()
            });
        }

        /// <summary>Adds an order made elsewhere (e.g. a delivery order); it gets the next number.</summary>
        public Order AddOrder(Order order)
        {
            lock (stateSync)
            {
                order.Number = ++lastOrderNumber;
                orders[order.Id] = order;
            }
            RaiseOrderChanged(EntityEventType.OnInsert, order);
            return order;
        }

        /// <summary>Adds a product item for a guest of the order (by the guest's place in the order).</summary>
        public OrderProductItem AddItem(Guid orderId, IProduct product, decimal amount, int guestIndex = 0)
        {
            OrderProductItem item = null;
            ChangeOrder(orderId, order =>
            {
                item = new OrderProductItem(product, ((Product)product).Price * amount) { Amount = amount, Guest = order.Guests[guestIndex] };
                return order.NextRevision(order.Items.Concat(new[] { item }));
            });
            return item;
        }

        /// <summary>Sends the order's unprinted items to the kitchen: they are printed from now on.</summary>
        public void PrintOrderItems(Guid orderId)
        {
            var now = DateTime.Now;
            ChangeOrder(orderId, order => order.NextRevision(order.Items.Select(i =>
            {
                if (!(i is OrderProductItem item) || item.PrintTime != null)
                    return i;
                var printed = item.Copy();
                printed.PrintTime = now;
                return printed;
            })));
        }

        /// <summary>Changes the number of guests; more guests in the order get the next ranks, fewer remove the last guests, who must have no items.</summary>
        public void ChangeGuests(Guid orderId, int estimatedGuestsCount, int? guestsCount = null)
        {
            ChangeOrder(orderId, order =>
            {
                var next = order.NextRevision(order.Items);
                next.EstimatedGuestsCount = estimatedGuestsCount;
                var guests = order.Guests.ToList();
                while (guestsCount > guests.Count)
                    guests.Add(new OrderGuestItem(guests.Count == 0 ? 0 : guests.Max(g => g.Rank) + 1, $"Guest {guests.Count + 1}"));
                while (guestsCount < guests.Count)
                {
                    var last = guests[guests.Count - 1];
                    if (order.Items.OfType<IOrderProductItem>().Any(i => !i.Deleted && i.Guest == last))
                        throw new InvalidOperationException("A guest with items cannot be removed.");
                    guests.RemoveAt(guests.Count - 1);
                }
                next.Guests = guests;
                return next;
            });
        }

        /// <summary>Moves the order to another table.</summary>
        public void MoveOrder(Guid orderId, ITable table)
        {
            ChangeOrder(orderId, order =>
            {
                var next = order.NextRevision(order.Items);
                next.Tables = new[] { table };
                return next;
            });
        }

        /// <summary>Merges an order into the group headed by another order.</summary>
        public void MergeOrder(Guid orderId, Guid groupOrderId)
        {
            ChangeOrder(orderId, order =>
            {
                var next = order.NextRevision(order.Items);
                next.GroupOrderId = groupOrderId;
                return next;
            });
        }

        /// <summary>Splits a new order off the parent: on the same table, with one guest, the given guests count and the given items.</summary>
        public Order SplitOrder(Guid parentId, int estimatedGuestsCount, params Guid[] itemIds)
        {
            var guest = new OrderGuestItem(0, "Guest 1");
            Order parent = null;
            Order child = null;
            ChangeOrder(parentId, order =>
            {
                var moved = order.Items.OfType<OrderProductItem>().Where(i => itemIds.Contains(i.Id)).ToList();
                if (moved.Count != itemIds.Length)
                    throw new ArgumentException("Not every item is in the order.", nameof(itemIds));
                child = new Order(moved.Select(i =>
                {
                    var copy = i.Copy();
                    copy.Guest = guest;
                    return (IOrderRootItem)copy;
                }).ToArray())
                {
                    Tables = order.Tables,
                    Guests = new[] { guest },
                    EstimatedGuestsCount = estimatedGuestsCount
                };
                return parent = order.NextRevision(order.Items.Except(moved));
            });
            AddOrder(child);
            RaiseQueued(() => childOrderCreated.OnNext((parent, child, this, ViewManager)));
            return child;
        }

        /// <summary>Opens the order on the edit screen.</summary>
        public void OpenOrder(Guid orderId)
        {
            IOrder order;
            lock (stateSync)
            {
                order = orders[orderId];
                currentOrderId = orderId;
            }
            RaiseQueued(() => screenChanged.OnNext(new OrderEditScreen(order)));
        }

        /// <summary>Leaves the edit screen for the order list.</summary>
        public void CloseOrder()
        {
            lock (stateSync)
                currentOrderId = null;
            RaiseQueued(() => screenChanged.OnNext(new Screen("Orders")));
        }

        /// <summary>Prints the bill: the order goes to the Bill status unless a handler of BeforeOrderBill cancels it.</summary>
        public bool BillOrder(Guid orderId)
        {
            if (!RunCancellable(() => beforeOrderBill.OnNext((TryGetOrderById(orderId), this, ViewManager))))
                return false;
            ChangeOrder(orderId, order =>
            {
                var next = order.NextRevision(order.Items);
                next.Status = OrderStatus.Bill;
                return next;
            });
            return true;
        }

        /// <summary>Goes to the payment screen unless a handler of NavigatingToPaymentScreen cancels it.</summary>
        public bool GoToPayment(Guid orderId) =>
            RunCancellable(() => navigatingToPaymentScreen.OnNext((TryGetOrderById(orderId), this, ViewManager)));

        public void ChangeCulture(CultureInfo culture, CultureInfo uiCulture) =>
            RaiseQueued(() => currentCultureChanged.OnNext((culture, uiCulture)));

        private bool RunCancellable(Action raise)
        {
            try
            {
                RaiseNow(raise);
                return true;
            }
            catch (OperationCanceledException e)
            {
                PluginContext.Log?.Info("Operation cancelled: " + e.Message);
                return false;
            }
        }

        private void ChangeOrder(Guid orderId, Func<Order, Order> change)
        {
            Order changed;
            lock (stateSync)
            {
                changed = change(orders[orderId]);
                orders[orderId] = changed;
            }
            RaiseOrderChanged(EntityEventType.OnUpdate, changed);
        }

        private void RaiseOrderChanged(EntityEventType eventType, IOrder order) =>
            RaiseQueued(() => orderChanged.OnNext(new EntityChangedEventArgs<IOrder>(eventType, order)));

        private IDisposable AddButton<T>(List<(string caption, Action<T> callback)> buttons, string caption, Action<T> callback)
        {
            var button = (caption, callback);
            lock (stateSync)
                buttons.Add(button);
            return Disposable.Create(() =>
            {
                lock (stateSync)
                    buttons.Remove(button);
            });
        }

        private Action<T> FindButton<T>(List<(string caption, Action<T> callback)> buttons, string caption)
        {
            lock (stateSync)
                return buttons.Single(b => b.caption == caption).callback;
        }

        /// <summary>Raises a notification now, or after the one being raised when called from inside a handler.</summary>
        private void RaiseQueued(Action raise)
        {
            lock (dispatchSync)
            {
                pendingNotifications.Enqueue(raise);
                if (dispatching)
                    return;
                dispatching = true;
            }
            DrainNotifications();
        }

        /// <summary>Raises a notification synchronously, its exceptions reaching the caller; what it queues is raised after it.</summary>
        private void RaiseNow(Action raise)
        {
            bool outermost;
            lock (dispatchSync)
            {
                outermost = !dispatching;
                dispatching = true;
            }
            try
            {
                raise();
            }
            finally
            {
                if (outermost)
                    DrainNotifications();
            }
        }

        private void DrainNotifications()
        {
            while (true)
            {
                Action next;
                lock (dispatchSync)
                {
                    if (pendingNotifications.Count == 0)
                    {
                        dispatching = false;
                        return;
                    }
                    next = pendingNotifications.Dequeue();
                }
                try
                {
                    next();
                }
                catch (Exception e)
                {
                    PluginContext.Log?.Error("A notification handler failed.", e);
                }
            }
        }
    }
}
