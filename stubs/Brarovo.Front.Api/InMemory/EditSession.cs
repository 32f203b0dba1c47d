// Stand-in for the front program's plug-in API (not the real thing): an edit session of the in-memory front. It records
// the changes in their order; InMemoryFront.SubmitChanges applies them all to the orders' current snapshots, or none.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Editors;
using Brarovo.Front.Api.Editors.Stubs;
using Brarovo.Front.Api.Exceptions;

namespace Brarovo.Front.Api.InMemory
{
    public partial class EditSession : IEditSession
    {
        private readonly Dictionary<Guid, int> readRevisions = new Dictionary<Guid, int>();
        private readonly List<(Guid orderId, Action<Order, List<IOrderRootItem>> apply)> changes = new List<(Guid, Action<Order, List<IOrderRootItem>>)>();

        public bool HasChanges => changes.Count > 0;

        public void ChangeOrderCookingItemAmount(decimal amount, IOrderProductItem orderItem, IOrder order)
        {
            CheckAmount(amount);
            Record(order, (current, items) =>
            {
                var index = IndexOf(items, orderItem);
                var item = (OrderProductItem)items[index];
                if (item.PrintTime != null)
                    throw new InvalidOperationException($"The amount of the printed item “{item.Product.Name}” cannot be changed.");
                var changed = item.Copy();
                changed.Amount = amount;
                items[index] = changed;
            });
        }

        public void ChangeOrderCookingItemAmount(decimal amount, INewOrderProductItemStub orderItem, IOrder order)
        {
            CheckAmount(amount);
            if (!(orderItem is NewOrderProductItemStub stub))
                throw new ArgumentException("The item was not added in this front.", nameof(orderItem));
            Record(order, (current, items) => { });
            stub.Amount = amount;
        }

        public void DeleteOrderItem(IOrder order, IOrderProductItem orderItem)
        {
            Record(order, (current, items) =>
            {
                var index = IndexOf(items, orderItem);
                if (((OrderProductItem)items[index]).PrintTime != null)
                    throw new InvalidOperationException($"The printed item “{orderItem.Product.Name}” can only be deleted with a removal type.");
                items.RemoveAt(index);
            });
        }

        public void DeletePrintedOrderItems(string comment, WriteoffOptions writeoffOptions, IOrder order, IEnumerable<IOrderProductItem> orderItems)
        {
            if (writeoffOptions?.RemovalType == null)
                throw new ArgumentNullException(nameof(writeoffOptions));
            var toDelete = orderItems.ToList();
            Record(order, (current, items) =>
            {
                foreach (var orderItem in toDelete)
                {
                    var index = IndexOf(items, orderItem);
                    var item = (OrderProductItem)items[index];
                    if (item.PrintTime == null)
                        throw new InvalidOperationException($"The item “{item.Product.Name}” is not printed.");
                    var deleted = item.Copy();
                    deleted.Deleted = true;
                    deleted.DeletionComment = comment;
                    deleted.DeletionWriteoff = writeoffOptions;
                    items[index] = deleted;
                }
            });
        }

        public INewOrderProductItemStub AddOrderProductItem(decimal amount, IProduct product, IOrder order, IOrderGuestItem guest, IProductSize productSize, OrderItemCourse course)
        {
            CheckAmount(amount);
            var stub = new NewOrderProductItemStub(product, amount, guest);
            Record(order, (current, items) =>
            {
                if (!product.IsActive)
                    throw new CannotAddInactiveProductException($"The product “{product.Name}” is inactive.");
                if (!current.Guests.Contains(guest))
                    throw new EntityModifiedException($"The guest is no longer in order #{current.Number}.");
                items.Add(new OrderProductItem(product, ((Product)product).Price * stub.Amount) { Amount = stub.Amount, Guest = guest, Size = productSize });
            });
            return stub;
        }

        /// <summary>Applies the changes to the current snapshots and returns the orders' next revisions.</summary>
        internal IReadOnlyList<Order> Apply(IReadOnlyDictionary<Guid, Order> currentOrders)
        {
            foreach (var read in readRevisions)
            {
                if (!currentOrders.TryGetValue(read.Key, out var current) || current.Revision != read.Value)
                    throw new EntityModifiedException($"Order {read.Key} was changed after it was read.");
                if (current.Status != OrderStatus.New)
                    throw new InvalidOperationException($"Order #{current.Number} is {current.Status} and cannot be changed.");
            }

            var drafts = readRevisions.Keys.ToDictionary(id => id, id => currentOrders[id].Items.ToList());
            foreach (var (orderId, apply) in changes)
                apply(currentOrders[orderId], drafts[orderId]);
            return drafts.Select(d => currentOrders[d.Key].NextRevision(d.Value)).ToList();
        }

        private void Record(IOrder order, Action<Order, List<IOrderRootItem>> apply)
        {
            if (!(order is Order snapshot))
                throw new NotSupportedException("Only orders of this front can be changed.");
            if (!readRevisions.ContainsKey(snapshot.Id))
                readRevisions[snapshot.Id] = snapshot.Revision;
            changes.Add((snapshot.Id, apply));
        }

        private static int IndexOf(List<IOrderRootItem> items, IOrderProductItem orderItem)
        {
            var id = (orderItem as OrderProductItem)?.Id ?? throw new ArgumentException("The item is not an item of this front.", nameof(orderItem));
            var index = items.FindIndex(i => (i as OrderProductItem)?.Id == id);
            if (index < 0)
                throw new EntityModifiedException($"The item “{orderItem.Product.Name}” is no longer in the order.");
            return index;
        }

        private static void CheckAmount(decimal amount)
        {
            if (amount <= 0m)
                throw new ArgumentOutOfRangeException(nameof(amount), amount, "An item's amount must be positive.");
        }
    }
}
