// Stand-in for the front program's plug-in API (not the real thing): the kitchen part of the in-memory front: kitchen orders
// with their items, modifiers, processing statuses and external data; order payments and status; the terminal's points of
// sale; external operations that programs outside the front call; product tag groups, dish printers by section, and every
// document printed. KitchenOrderChanged is raised (queued, like the other notifications) when a kitchen order is added, its
// external data is written or its items' statuses change.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using System.Runtime.Serialization;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.Data.Kitchen;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Print;

namespace Brarovo.Front.Api.InMemory
{
    public partial class InMemoryFront
    {
        private readonly Dictionary<Guid, KitchenOrder> kitchenOrders = new Dictionary<Guid, KitchenOrder>();
        private readonly Dictionary<(Guid kitchenOrderId, string key), (string value, bool isPublic)> kitchenOrderExternalData =
            new Dictionary<(Guid, string), (string, bool)>();
        private readonly Dictionary<(string service, string operation), Delegate> externalOperations = new Dictionary<(string, string), Delegate>();
        private readonly List<IProductTagGroup> productTagGroups = new List<IProductTagGroup>();
        private readonly Dictionary<Guid, IPrinterRef> dishPrinters = new Dictionary<Guid, IPrinterRef>();
        private readonly Subject<EntityChangedEventArgs<IKitchenOrder>> kitchenOrderChanged = new Subject<EntityChangedEventArgs<IKitchenOrder>>();
        private int lastKitchenOrderNumber;

        public IObservable<EntityChangedEventArgs<IKitchenOrder>> KitchenOrderChanged => kitchenOrderChanged;

        public List<IPointOfSale> PointsOfSale { get; } = new List<IPointOfSale> { new PointOfSale() };

        /// <summary>Every document printed, with its printer, in order.</summary>
        public List<(IPrinterRef Printer, Document Document)> PrintedDocuments { get; } = new List<(IPrinterRef, Document)>();

        public IEnumerable<IPointOfSale> GetHostTerminalPointsOfSale() => PointsOfSale.ToList();

        public void RegisterExternalOperation<TRequest, TResponse>(string serviceName, string operationName, Func<(TRequest, string, int, Guid), TResponse> handler,
            SerializationBinder binder, ISurrogateSelector surrogateSelector)
        {
            lock (stateSync)
                externalOperations[(serviceName, operationName)] = handler ?? throw new ArgumentNullException(nameof(handler));
        }

        public IReadOnlyList<(string Service, string Operation)> ExternalOperations
        {
            get { lock (stateSync) return externalOperations.Keys.ToList(); }
        }

        /// <summary>A program outside the front calls an operation a plug-in registered.</summary>
        public TResponse CallExternalOperation<TRequest, TResponse>(string serviceName, string operationName, TRequest request, string caller = "test")
        {
            Delegate handler;
            lock (stateSync)
                if (!externalOperations.TryGetValue((serviceName, operationName), out handler))
                    throw new InvalidOperationException($"No external operation {serviceName}.{operationName}.");
            return ((Func<(TRequest, string, int, Guid), TResponse>)handler)((request, caller, 0, Guid.NewGuid()));
        }

        public IReadOnlyList<IKitchenOrder> GetKitchenOrders() => GetKitchenOrders(false);

        public IReadOnlyList<IKitchenOrder> GetKitchenOrders(bool withExternalData)
        {
            lock (stateSync)
                return kitchenOrders.Values.OrderBy(k => k.Number).Select(k => Snapshot(k, withExternalData)).ToList();
        }

        public IKitchenOrder GetKitchenOrderById(Guid id) =>
            TryGetKitchenOrderById(id) ?? throw new KeyNotFoundException($"No kitchen order {id}.");

        public IKitchenOrder TryGetKitchenOrderById(Guid id)
        {
            lock (stateSync)
                return kitchenOrders.TryGetValue(id, out var kitchenOrder) ? Snapshot(kitchenOrder, false) : null;
        }

        public IKitchenOrder TryGetKitchenOrderByBaseOrder(IOrder order)
        {
            lock (stateSync)
                return kitchenOrders.Values.Where(k => k.BaseOrderId == order.Id).Select(k => Snapshot(k, false)).FirstOrDefault();
        }

        public string TryGetKitchenOrderExternalDataByKey(IKitchenOrder kitchenOrder, string key)
        {
            lock (stateSync)
                return kitchenOrderExternalData.TryGetValue((kitchenOrder.Id, key), out var data) ? data.value : null;
        }

        /// <summary>The external data a kitchen screen sees: public data only.</summary>
        public string TryGetPublicKitchenOrderExternalData(Guid kitchenOrderId, string key)
        {
            lock (stateSync)
                return kitchenOrderExternalData.TryGetValue((kitchenOrderId, key), out var data) && data.isPublic ? data.value : null;
        }

        public void AddOrUpdateKitchenOrderExternalData(IKitchenOrder kitchenOrder, string key, string value, bool isPublic)
        {
            lock (stateSync)
            {
                if (!kitchenOrders.ContainsKey(kitchenOrder.Id))
                    throw new KeyNotFoundException($"No kitchen order {kitchenOrder.Id}.");
                kitchenOrderExternalData[(kitchenOrder.Id, key)] = (value, isPublic);
            }
            RaiseKitchenOrderChanged(EntityEventType.OnUpdate, kitchenOrder.Id);
        }

        public void ChangeKitchenOrderItemsProcessingStatus(IKitchenOrder kitchenOrder, IEnumerable<IKitchenOrderCookingItem> items,
            IEnumerable<IKitchenOrderModifierItem> modifiers, KitchenOrderItemProcessingStatus status)
        {
            var itemIds = new HashSet<Guid>(items.Select(i => i.Id));
            var modifierIds = new HashSet<Guid>(modifiers.Select(m => m.Id));
            lock (stateSync)
            {
                var stored = kitchenOrders[kitchenOrder.Id];
                var changed = stored.Copy();
                changed.Items = stored.Items.Select(i =>
                {
                    if (!(i is KitchenOrderProductItem item) || !itemIds.Contains(i.Id) && !item.Modifiers.Any(m => modifierIds.Contains(m.Id)))
                        return i;
                    var copy = item.Copy();
                    if (itemIds.Contains(i.Id))
                        copy.ProcessingStatus = status;
                    copy.Modifiers = item.Modifiers.Select(m =>
                    {
                        if (!modifierIds.Contains(m.Id))
                            return m;
                        var modifier = ((KitchenOrderModifierItem)m).Copy();
                        modifier.ProcessingStatus = status;
                        return (IKitchenOrderModifierItem)modifier;
                    }).ToList();
                    return copy;
                }).ToList();
                kitchenOrders[kitchenOrder.Id] = changed;
            }
            RaiseKitchenOrderChanged(EntityEventType.OnUpdate, kitchenOrder.Id);
        }

        public IEnumerable<IProductTagGroup> GetProductTagGroups()
        {
            lock (stateSync)
                return productTagGroups.ToList();
        }

        public IRestaurantSection GetRestaurantSectionById(Guid id)
        {
            lock (stateSync)
                return sections.FirstOrDefault(s => s.Id == id) ?? throw new KeyNotFoundException($"No restaurant section {id}.");
        }

        public IPrinterRef TryGetDishPrinter(IRestaurantSection section)
        {
            lock (stateSync)
                return section != null && dishPrinters.TryGetValue(section.Id, out var printer) ? printer : null;
        }

        public void Print(IPrinterRef printer, Document document)
        {
            lock (stateSync)
                PrintedDocuments.Add((printer, document));
        }

        /// <summary>Sends dishes to the kitchen: adds the kitchen order with the next number.</summary>
        public KitchenOrder AddKitchenOrder(KitchenOrder kitchenOrder)
        {
            lock (stateSync)
            {
                kitchenOrder.Number = ++lastKitchenOrderNumber;
                kitchenOrder.ExternalData = null;
                kitchenOrders[kitchenOrder.Id] = kitchenOrder;
            }
            RaiseKitchenOrderChanged(EntityEventType.OnInsert, kitchenOrder.Id);
            return kitchenOrder;
        }

        /// <summary>Changes the items of a kitchen order (e.g. a dish deleted from its order).</summary>
        public void ChangeKitchenOrderItems(Guid kitchenOrderId, Func<IReadOnlyList<IKitchenOrderCookingItem>, IEnumerable<IKitchenOrderCookingItem>> change)
        {
            lock (stateSync)
            {
                var changed = kitchenOrders[kitchenOrderId].Copy();
                changed.Items = change(changed.Items).ToList();
                kitchenOrders[kitchenOrderId] = changed;
            }
            RaiseKitchenOrderChanged(EntityEventType.OnUpdate, kitchenOrderId);
        }

        public ProductTagGroup AddProductTagGroup(string name)
        {
            var group = new ProductTagGroup(name);
            lock (stateSync)
                productTagGroups.Add(group);
            return group;
        }

        public PrinterRef SetDishPrinter(IRestaurantSection section, string printerId)
        {
            var printer = new PrinterRef(printerId);
            lock (stateSync)
                dishPrinters[section.Id] = printer;
            return printer;
        }

        public void SetOrderStatus(Guid orderId, OrderStatus status)
        {
            ChangeOrder(orderId, order =>
            {
                var next = order.NextRevision(order.Items);
                next.Status = status;
                return next;
            });
        }

        /// <summary>Takes a payment of the given type and sum for the order.</summary>
        public void Pay(Guid orderId, PaymentType type, decimal sum)
        {
            ChangeOrder(orderId, order =>
            {
                var next = order.NextRevision(order.Items);
                next.Payments = order.Payments.Concat(new[] { new PaymentItem(type, sum) }).ToList();
                return next;
            });
        }

        private KitchenOrder Snapshot(KitchenOrder stored, bool withExternalData)
        {
            var snapshot = stored.Copy();
            snapshot.ExternalData = withExternalData
                ? kitchenOrderExternalData.Where(d => d.Key.kitchenOrderId == stored.Id).ToDictionary(d => d.Key.key, d => d.Value.value)
                : null;
            return snapshot;
        }

        private void RaiseKitchenOrderChanged(EntityEventType eventType, Guid kitchenOrderId)
        {
            var kitchenOrder = TryGetKitchenOrderById(kitchenOrderId);
            RaiseQueued(() => kitchenOrderChanged.OnNext(new EntityChangedEventArgs<IKitchenOrder>(eventType, kitchenOrder)));
        }
    }
}
