/*
 * Tests of a kitchen display balancer plugin. It puts each kitchen order into a queue, writes it
 * back as external data, and decides which terminals show it and what each may do. The KdsFront
 * fixture's CloudConfig has to be edited before Start. Data(id), States(id) and Shown(id) read
 * back what the plugin wrote. Send does not wait, so tests poll with Until before they read
 * results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Front.Api.Data.Kitchen;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.InMemory;
using Brarovo.Front.Api.KDSBalancerPlugin;
using Xunit;

namespace Front.KDSBalancer.Tests
{
    public class BalancingTests
    {
        /// <summary>
        /// In the default setup, a goes to queue 1 with both queues empty, b to queue 2 since 1 has
        /// one order, and c back to queue 1 on the 1 to 1 tie. Each order is then shown only on its
        /// queue's terminal, with a View action.
        /// </summary>
        [Fact]
        public void NewOrders_GoToTheLeastLoadedQueue_AndEachTerminalShowsItsQueue()
        {
            using (var f = new KdsFront())
            {
                f.Start();
                var a = f.SendBalanced();
                var b = f.SendBalanced();
                var c = f.SendBalanced();

                Assert.Equal(new[] { 1, 2, 1 }, new[] { a, b, c }.Select(o => f.Data(o.Id).queue.queue_code));
                Assert.Equal(new[] { "K1" }, f.Shown(a.Id));
                Assert.Equal(new[] { "K2" }, f.Shown(b.Id));
                Assert.Equal(new[] { "K1" }, f.Shown(c.Id));
                var itemAction = f.Data(b.Id).items.Single().actions.Single();
                Assert.Equal(("K2", KVSAccessLevel.View), (itemAction.terminalCode, itemAction.accessLevel.action));
                Assert.Equal(0, f.States(a.Id).states.Single().state);
                Assert.Equal(b.Items[0].Id, f.States(b.Id).item_states.Single().id);
            }
        }

        /// <summary>
        /// A WEB order with an active queue gets group 1 queue 5. A POS order falls to the
        /// any-source group 2, where queue 3 is restricted for this kitchen, so it gets queue 4. A
        /// WEB order whose queue is inactive also falls back to group 2 queue 4.
        /// </summary>
        [Theory]
        [InlineData("WEB", true, 1, 5)]
        [InlineData("POS", true, 2, 4)]
        [InlineData("WEB", false, 2, 4)]
        public void Queue_OfTheGroupOfTheSource_ElseOfTheGroupForAnySource_SkippingRestrictedAndInactiveQueues(string origin, bool webQueueActive, int group, int queue)
        {
            using (var f = new KdsFront())
            {
                var web = KdsFront.Group(1, "WEB", 5);
                web.queues[0].isActive = webQueueActive;
                var any = KdsFront.Group(2, "", 3, 4);
                // Listing the kitchen's id in restrictedProductionPlaces keeps this kitchen's
                // orders out of queue 3.
                any.queues[0].restrictedProductionPlaces.Add(f.Kitchen.Id.ToString());
                f.CloudConfig.queueGroups = new List<QueueGroup> { web, any };
                f.Start();
                var order = f.SendBalanced(origin);
                Assert.Equal((group, queue), (f.Data(order.Id).queue.group_code, f.Data(order.Id).queue.queue_code));
            }
        }

        /// <summary>
        /// A POS order with only a WEB group gets no queue, so the plugin logs the message and
        /// writes no data.
        /// </summary>
        [Fact]
        public void Queue_NoneMatches_OrderIsLeftUnbalanced()
        {
            using (var f = new KdsFront())
            {
                f.CloudConfig.queueGroups = new List<QueueGroup> { KdsFront.Group(1, "WEB", 1) };
                f.Start();
                var order = f.Send("POS");
                KdsFront.Until(() => f.Log.Contains("There is no queue!"));
                Assert.Null(f.Data(order.Id));
            }
        }

        /// <summary>
        /// The cooking order sits in queue 1. Under the default and NONE modes the second order
        /// still goes to queue 1, while BY_TERMINAL counts the cooking order on K1 and sends the
        /// second order to queue 2.
        /// </summary>
        [Theory]
        [InlineData("Default", 1)]
        [InlineData("BY_TERMINAL", 2)]
        [InlineData("NONE", 1)]
        public void Load_CountsWaitingOrdersByDefault_OrOrdersOnTheQueuesTerminals(string mode, int queueOfSecond)
        {
            using (var f = new KdsFront(mode, "1|K1", "2|K2"))
            {
                f.Start();
                var cooking = f.Send(items: f.Item(KitchenOrderItemProcessingStatus.Cooking1));
                // The wait makes sure the cooking order is balanced before the second order is
                // sent.
                KdsFront.Until(() => f.Data(cooking.Id)?.items?.Count > 0);
                var second = f.SendBalanced();
                Assert.Equal(1, f.Data(cooking.Id).queue.queue_code);
                Assert.Equal(queueOfSecond, f.Data(second.Id).queue.queue_code);
            }
        }

        /// <summary>
        /// TYPE, QUEUE, SOURCE, STATUS and PREP have filters this order fails, so they do not show
        /// it. EMPTY shows it with no items, because its item filter points at another kitchen and
        /// showEmptyOrders is set. VIEW can only view until the order is paid. CARD stops showing
        /// it after a card payment, and after deletion only CANCELLED does.
        /// </summary>
        [Fact]
        public void Actions_FollowTheTerminalsFilters_PaymentAndCancellation()
        {
            using (var f = new KdsFront())
            {
                var card = new PaymentType();
                var otherKitchen = new Kitchen();
                // Sets both the order bump target and the first item bump target to COMPLETED.
                Action<Terminal> bump = t =>
                {
                    t.ordersPredicate.bumpToStatusCode = "COMPLETED";
                    t.mainItemsPredicates[0].bumpToStatusCode = "COMPLETED";
                };
                f.CloudConfig.terminals = new List<Terminal>
                {
                    f.Terminal("VIEW", t => { bump(t); t.bumpUnpaidOrders = false; }),
                    f.Terminal("BUMP", bump),
                    f.Terminal("TYPE", t => t.ordersPredicate.showOrderTypes.Add(Guid.NewGuid().ToString())),
                    f.Terminal("QUEUE", t => t.ordersPredicate.showQueueCodes.Add(2)),
                    f.Terminal("SOURCE", t => t.ordersPredicate.showSourceCodes.Add("WEB")),
                    f.Terminal("STATUS", t => t.ordersPredicate.showStatuses.Add("COMPLETED")),
                    f.Terminal("QUEUED", t => t.ordersPredicate.showStatuses.Add("QUEUED")),
                    f.Terminal("PREP", t => t.mainItemsPredicates[0].preparationStatusCode = "COOKING_1"),
                    f.Terminal("EMPTY", t => { t.mainItemsPredicates[0].productionPlaceCode = otherKitchen.Id.ToString(); t.showEmptyOrders = true; }),
                    f.Terminal("CARD", t => t.DisplayOrdersByPayment = new List<PaymentSettings> { new PaymentSettings { PaymentTypeId = card.Id, ViewMode = "INVISIBLE" } }),
                    f.Terminal("CANCELLED", t => t.showCancelledOrders = true),
                };
                f.Start();
                var order = f.SendBalanced();

                Assert.Equal(new[] { "BUMP", "CANCELLED", "CARD", "EMPTY", "QUEUED", "VIEW" }, f.Shown(order.Id));
                var actions = f.Data(order.Id).actions.ToDictionary(a => a.terminalCode, a => a.accessLevel);
                Assert.Equal((KVSAccessLevel.View, (int?)null), (actions["VIEW"].action, actions["VIEW"].bumpToStatusCode));
                Assert.Equal((KVSAccessLevel.Bump, (int?)3), (actions["BUMP"].action, actions["BUMP"].bumpToStatusCode));
                var itemActions = f.Data(order.Id).items.Single().actions.ToDictionary(a => a.terminalCode, a => a.accessLevel);
                Assert.Equal(new[] { "BUMP", "CANCELLED", "CARD", "QUEUED", "VIEW" }, itemActions.Keys.OrderBy(k => k));
                Assert.Equal(5, itemActions["BUMP"].bumpToStatusCode);
                Assert.Null(itemActions["VIEW"].bumpToStatusCode);

                f.Front.Pay(order.BaseOrderId, card, 100m);
                KdsFront.Until(() => f.Data(order.Id).paid);
                Assert.DoesNotContain("CARD", f.Shown(order.Id));
                // After payment VIEW gets the same bump targets as BUMP: 3 for the order and 5 for
                // the item.
                Assert.Equal(3, f.Data(order.Id).actions.Single(a => a.terminalCode == "VIEW").accessLevel.bumpToStatusCode);
                Assert.Equal(5, f.Data(order.Id).items.Single().actions.Single(a => a.terminalCode == "VIEW").accessLevel.bumpToStatusCode);

                f.Front.SetOrderStatus(order.BaseOrderId, OrderStatus.Deleted);
                KdsFront.Until(() => f.Data(order.Id).deleted);
                Assert.Equal(new[] { "CANCELLED" }, f.Shown(order.Id));
            }
        }

        /// <summary>
        /// K1 is inactive, and its first backup K3 is inactive too, so its actions go to K2. There
        /// K1's Bump replaces K2's own View, and K2 ends up with one item action.
        /// </summary>
        [Fact]
        public void InactiveTerminal_ActionsGoToItsFirstActiveBackup_AndTheStrongerActionWins()
        {
            using (var f = new KdsFront())
            {
                f.CloudConfig.terminals = new List<Terminal>
                {
                    f.Terminal("K1", t =>
                    {
                        t.isActive = false;
                        t.backupTerminalCodes.AddRange(new[] { "K3", "K2" });
                        t.mainItemsPredicates[0].bumpToStatusCode = "COMPLETED";
                    }),
                    f.Terminal("K2"),
                    f.Terminal("K3", t => t.isActive = false),
                };
                f.Start();
                var order = f.SendBalanced();
                Assert.Equal(new[] { "K2" }, f.Shown(order.Id));
                var itemAction = f.Data(order.Id).items.Single().actions.Single();
                Assert.Equal(("K2", KVSAccessLevel.Bump, (int?)5), (itemAction.terminalCode, itemAction.accessLevel.action, itemAction.accessLevel.bumpToStatusCode));
            }
        }

        /// <summary>
        /// Adding external data leaves the hash unchanged, so the plugin logs the skip. Deleting
        /// the item changes it, and the order is balanced again with the deleted item.
        /// </summary>
        [Fact]
        public void UnchangedOrder_IsSkippedByItsHash_AChangedOneIsBalancedAgain()
        {
            using (var f = new KdsFront())
            {
                f.Start();
                var order = f.SendBalanced();
                f.Front.AddOrUpdateKitchenOrderExternalData(order, "ORDER_CASH_NUMBER", "17", false);
                KdsFront.Until(() => f.Log.Contains($"Hash is equal {order.Number} [{order.Id}]"));

                f.Front.ChangeKitchenOrderItems(order.Id, items => items.Select(i => new KitchenOrderProductItem { Id = i.Id, Kitchen = f.Kitchen, Product = f.Dish, Deleted = true }));
                KdsFront.Until(() => f.Data(order.Id).items.Single().deleted);
            }
        }
    }
}
