/*
 * Calls the plug-in's external operations by name through KdsFront.Call and checks their JSON
 * answers. Alongside the answers it checks what each call changes: the front's items, the
 * plug-in's stored order data and state history, Config.Instance and the requests sent to the
 * cloud. Each test adjusts the cloud's terminals before Start, because the config is read when the
 * plug-in starts. Statuses and printed documents are polled with Until after each call.
 * BumpToCompleted is the shared setting that makes a terminal's bump end at COMPLETED.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Front.Api.Data.Kitchen;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.InMemory;
using Brarovo.Front.Api.KDSBalancerPlugin;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Front.KDSBalancer.Tests
{
    public class OperationTests
    {
        /// <summary>
        /// Sets both the order predicate and the first main-items predicate, so both the order and
        /// its items are bumped to COMPLETED.
        /// </summary>
        private static void BumpToCompleted(Terminal t)
        {
            t.ordersPredicate.bumpToStatusCode = "COMPLETED";
            t.mainItemsPredicates[0].bumpToStatusCode = "COMPLETED";
        }

        [Fact]
        public void GetTerminalStatus_AnswersTheTerminal_OrTheErrorForAnUnknownCode()
        {
            using (var f = new KdsFront())
            {
                // Set before Start so that the loaded config carries them into the status answer.
                f.CloudConfig.terminals[0].TerminalMode = "GRILL";
                f.CloudConfig.terminals[0].showCancelledOrders = true;
                f.Start();
                var status = JObject.Parse(f.Call("GetTerminalStatus", new { code = "K1" }));
                // The answer renames isActive to active and also carries the terminal mode and the
                // cancelled-orders flag.
                Assert.Equal(("id-K1", "K1", "Terminal K1", true, true, "GRILL"),
                    ((string)status["id"], (string)status["code"], (string)status["name"], (bool)status["active"], (bool)status["showCancelledOrders"], (string)status["terminalMode"]));
                // An unknown code does not throw; it answers error true with a message naming the
                // code.
                Assert.Equal("{\"error\":true,\"message\":\"Не найден терминал с кодом X\"}", f.Call("GetTerminalStatus", new { code = "X" }));
            }
        }

        [Fact]
        public void ChangeTerminalStatus_SwitchesTheTerminalAndItsQueues_TellsTheCloud_AndKeepsItsShownOrders()
        {
            using (var f = new KdsFront())
            {
                // K1 alone shows queue 1 and may change queue status; K2 has an empty queue
                // filter.
                f.CloudConfig.terminals = new List<Terminal>
                {
                    f.Terminal("K1", t => { t.ordersPredicate.showQueueCodes.Add(1); t.changeQueueStatus = true; }),
                    f.Terminal("K2"),
                };
                f.Start();
                // Sent while K1 is active, so K1 is showing it when it is switched off.
                var shown = f.SendBalanced();

                // Switching K1 off answers its id, code, name and new flag. With changeQueueStatus
                // set, it also deactivates queue 1, the first queue of the group.
                Assert.Equal("{\"id\":\"id-K1\",\"code\":\"K1\",\"name\":\"Terminal K1\",\"active\":false}", f.Call("ChangeTerminalStatus", new { code = "K1", active = false }));
                Assert.Contains(("/api/internal/kor/terminal/set-status", "{\"code\":\"K1\",\"is_active\":false}"), f.CloudRequests);
                Assert.False(Config.Instance.queueGroups[0].queues[0].isActive);
                // The inactive terminal keeps the ids of the orders it was showing.
                Assert.Equal(new[] { shown.Id }, Config.Instance.terminals[0].order_ids);

                // Once the base order moves to Bill and the plug-in records that, the order is
                // shown on both K1 and K2: it keeps its place on the inactive terminal and is also
                // given to K2.
                f.Front.SetOrderStatus(shown.BaseOrderId, OrderStatus.Bill);
                KdsFront.Until(() => f.Data(shown.Id).order_state == OrderStatus.Bill);
                Assert.Equal(new[] { "K1", "K2" }, f.Shown(shown.Id));
                // A new order lands in queue 2, the one still active, and only K2 gets it.
                var next = f.SendBalanced();
                Assert.Equal(2, f.Data(next.Id).queue.queue_code);
                Assert.Equal(new[] { "K2" }, f.Shown(next.Id));

                // The error answer for an unknown code here too.
                Assert.Contains("\"error\":true", f.Call("ChangeTerminalStatus", new { code = "X", active = false }));
            }
        }

        [Fact]
        public void Bump_ChangesTheItemsInTheFront_WritesTheHistory_RemovesTheActions_AndPrintsThePickList()
        {
            using (var f = new KdsFront())
            {
                // A section with a dish printer gives the pick list somewhere to print; K1 is
                // replaced by a terminal that bumps to COMPLETED and prints a pick list to that
                // section.
                var hall = f.Front.AddSection("Hall", 1);
                var printer = f.Front.SetDishPrinter(hall, "hall-printer");
                f.CloudConfig.terminals[0] = f.Terminal("K1", t => { BumpToCompleted(t); t.printingStatus = PrintingStatus.pick_list; t.printingSection = hall.Id; });
                f.Start();
                var order = f.SendBalanced();
                // A second order that must stay Idle, showing the bump touches only the named
                // order.
                var other = f.SendBalanced();

                Assert.Equal("{\"error\":false}", f.Call("Bump", new { terminal = "K1", orderId = order.Id }));
                // Polls until both the item status and the single printed document are seen.
                KdsFront.Until(() => f.Status(order.Id) == KitchenOrderItemProcessingStatus.Completed && f.Front.PrintedDocuments.Count == 1);
                var data = f.Data(order.Id);
                // The plug-in's record moves to state 3, and every K1 action, whether on the order
                // or on an item, is removed.
                Assert.Equal(3, data.state);
                Assert.DoesNotContain(data.actions.Concat(data.items.SelectMany(i => i.actions)), a => a.terminalCode == "K1");
                // The last entries of the state history name K1: state 3 for the order and state 5
                // for its only item.
                var states = f.States(order.Id);
                Assert.Equal((3, "K1"), (states.states.Last().state, states.states.Last().terminal));
                Assert.Equal((5, "K1"), (states.item_states.Single().states.Last().state, states.item_states.Single().states.Last().terminal));
                // The slip goes to the hall printer and carries the order number in its markup.
                Assert.Same(printer, f.Front.PrintedDocuments.Single().Printer);
                Assert.Contains("Заказ №" + order.Number, f.Front.PrintedDocuments.Single().Document.Markup.ToString());
                Assert.Equal(KitchenOrderItemProcessingStatus.Idle, f.Status(other.Id));
            }
        }

        [Fact]
        public void Bump_OfASeparateModifiersTerminal_ChangesOnlyThatModifier()
        {
            using (var f = new KdsFront())
            {
                // A second kitchen that only BAR serves; BAR bumps its items to COMPLETED, while
                // K1 keeps the defaults.
                var bar = new Kitchen();
                f.CloudConfig.terminals = new List<Terminal>
                {
                    f.Terminal("K1"),
                    f.Terminal("BAR", t => { t.mainItemsPredicates[0].productionPlaceCode = bar.Id.ToString(); t.mainItemsPredicates[0].bumpToStatusCode = "COMPLETED"; }),
                };
                f.Start();
                // Both modifiers come from the bar's kitchen, but only the one marked IsSeparate
                // becomes an item of its own in the plug-in's data.
                var sauce = new KitchenOrderModifierItem { Kitchen = bar, Product = f.Dish, IsSeparate = true };
                var salt = new KitchenOrderModifierItem { Kitchen = bar, Product = f.Dish };
                var dish = f.Item();
                dish.Modifiers = new[] { sauce, salt };
                var order = f.Send(items: dish);
                KdsFront.Until(() => f.Data(order.Id)?.items?.Count > 0);

                var items = f.Data(order.Id).items;
                // The stored items are the dish and then the separate sauce, whose parentItemId
                // points back to the dish; the salt is not listed.
                Assert.Equal(new[] { dish.Id, sauce.Id }, items.Select(i => i.id));
                Assert.Equal(dish.Id, items[1].parentItemId);
                // Each item goes to the terminal of its kitchen: the dish to K1 and the sauce to
                // BAR.
                Assert.Equal(new[] { "K1" }, items[0].actions.Select(a => a.terminalCode));
                Assert.Equal(new[] { "BAR" }, items[1].actions.Select(a => a.terminalCode));

                // Bumping BAR must change only the first modifier in the front, while the dish and
                // the non-separate salt stay Idle.
                f.Call("Bump", new { terminal = "BAR", orderId = order.Id });
                // A function, so that each poll fetches the kitchen order anew from the front.
                Func<IKitchenOrderProductItem> stored = () => (IKitchenOrderProductItem)f.Front.GetKitchenOrderById(order.Id).Items[0];
                KdsFront.Until(() => stored().Modifiers[0].ProcessingStatus == KitchenOrderItemProcessingStatus.Completed);
                Assert.Equal((KitchenOrderItemProcessingStatus.Idle, KitchenOrderItemProcessingStatus.Idle), (stored().ProcessingStatus, stored().Modifiers[1].ProcessingStatus));
                // The sauce's own state history ends at state 5, set by BAR.
                Assert.Equal((5, "BAR"), (f.States(order.Id).item_states.Single(s => s.id == sauce.Id).states.Last().state, f.States(order.Id).item_states.Single(s => s.id == sauce.Id).states.Last().terminal));
            }
        }

        /// <summary>A dish of a kitchen order that is no product item, such as a compound dish.</summary>
        private sealed class CompoundItem : IKitchenOrderCookingItem
        {
            /// <summary>
            /// A new id for each instance, so the test can find it among the stored items.
            /// </summary>
            public Guid Id { get; } = Guid.NewGuid();
            public bool Deleted => false;
            /// <summary>
            /// Fixed at Idle with no setter, so a bump can only show on the dish.
            /// </summary>
            public KitchenOrderItemProcessingStatus ProcessingStatus => KitchenOrderItemProcessingStatus.Idle;
            public IKitchen Kitchen { get; set; }
        }

        [Fact]
        public void Bump_OfAnOrderWithANonProductItem_IsBalancedAndBumped()
        {
            using (var f = new KdsFront())
            {
                // K1 is the only terminal, so both items are routed to it.
                f.CloudConfig.terminals = new List<Terminal> { f.Terminal("K1", BumpToCompleted) };
                f.Start();
                var dish = f.Item();
                var compound = new CompoundItem { Kitchen = f.Kitchen };
                var order = f.Send(items: new IKitchenOrderCookingItem[] { dish, compound });
                KdsFront.Until(() => f.Data(order.Id)?.items?.Count > 0);
                // The compound item is stored after the dish, so items that are not product items
                // are balanced too.
                Assert.Equal(new[] { dish.Id, compound.Id }, f.Data(order.Id).items.Select(i => i.id));

                Assert.Equal("{\"error\":false}", f.Call("Bump", new { terminal = "K1", orderId = order.Id }));
                // Status reads item 0, the dish; since the compound item's status never changes,
                // the order's state 3 is what shows the bump finished.
                KdsFront.Until(() => f.Status(order.Id) == KitchenOrderItemProcessingStatus.Completed && f.Data(order.Id).state == 3);
            }
        }

        [Fact]
        public void Bump_WithBumpAllMultiOrders_BumpsEveryOrderOfTheGroup()
        {
            using (var f = new KdsFront())
            {
                // With bumpAllMultiOrders set, bumping one order of a group bumps the others too.
                f.CloudConfig.terminals = new List<Terminal> { f.Terminal("K1", t => { BumpToCompleted(t); t.bumpAllMultiOrders = true; }) };
                f.Start();
                var head = f.SendBalanced();
                // GroupKitchenOrderId ties child to head; alone has no group and must stay Idle.
                var child = f.SendBalanced(group: head.Id);
                var alone = f.SendBalanced();

                // Bumping the child, not the head, shows the bump reaches the head through the
                // group id.
                f.Call("Bump", new { terminal = "K1", orderId = child.Id });
                KdsFront.Until(() => f.Status(head.Id) == KitchenOrderItemProcessingStatus.Completed && f.Status(child.Id) == KitchenOrderItemProcessingStatus.Completed);
                Assert.Equal(KitchenOrderItemProcessingStatus.Idle, f.Status(alone.Id));
            }
        }

        [Fact]
        public void GetLastOrders_AnswersTheTerminalsBumpedOrdersNewestFirst()
        {
            using (var f = new KdsFront())
            {
                f.CloudConfig.terminals[0] = f.Terminal("K1", BumpToCompleted);
                f.Start();
                // Three orders, of which only the first and the third are bumped, so the second
                // must be absent from the history.
                var first = f.SendBalanced();
                var second = f.SendBalanced();
                var third = f.SendBalanced();
                // Each bump is awaited before the next, so their order in the history is fixed.
                foreach (var order in new[] { first, third })
                {
                    f.Call("Bump", new { terminal = "K1", orderId = order.Id });
                    KdsFront.Until(() => f.Status(order.Id) == KitchenOrderItemProcessingStatus.Completed);
                }

                var all = JObject.Parse(f.Call("GetLastOrders", new { terminal = "K1" }));
                // The newest bump comes first: third, then first.
                Assert.Equal(new[] { third.Id, first.Id }, all["data"].Select(o => (Guid)o["orderId"]));
                // Each entry lists the order's items by id; third has exactly one.
                Assert.Equal(third.Items[0].Id, (Guid)all["data"][0]["items"].Single()["id"]);
                // count keeps only the newest entries; with count 1 only third is left.
                var last = JObject.Parse(f.Call("GetLastOrders", new { terminal = "K1", count = 1 }));
                Assert.Equal(new[] { third.Id }, last["data"].Select(o => (Guid)o["orderId"]));
                // Called directly because Call would serialise the text into a valid JSON string;
                // a body that is not JSON answers error true instead of throwing.
                Assert.True((bool)JObject.Parse(f.Front.CallExternalOperation<string, string>(KdsFront.Service, "GetLastOrders", "not json"))["error"]);
            }
        }

        [Fact]
        public void GetLastOrders_OfATwoStageTerminal_AnswersEachOrdersLatestState()
        {
            using (var f = new KdsFront())
            {
                // Two stages on the same kitchen: items READY_FOR_COOKING bump to COOKING_1, and
                // COOKING_1 items bump to COMPLETED.
                f.CloudConfig.terminals[0] = f.Terminal("K1", t => t.mainItemsPredicates = new List<MainItemsPredicate>
                {
                    new MainItemsPredicate { productionPlaceCode = f.Kitchen.Id.ToString(), preparationStatusCode = "READY_FOR_COOKING", bumpToStatusCode = "COOKING_1" },
                    new MainItemsPredicate { productionPlaceCode = f.Kitchen.Id.ToString(), preparationStatusCode = "COOKING_1", bumpToStatusCode = "COMPLETED" },
                });
                f.Start();
                var a = f.SendBalanced();
                var b = f.SendBalanced();
                // Bumps a to Cooking1, then b to Cooking1, then a again to Completed. Before each
                // bump it waits until K1's action on the item names the target status, so every
                // bump applies the intended stage.
                foreach (var (order, status) in new[] { (a, KitchenOrderItemProcessingStatus.Cooking1), (b, KitchenOrderItemProcessingStatus.Cooking1), (a, KitchenOrderItemProcessingStatus.Completed) })
                {
                    KdsFront.Until(() => f.Data(order.Id).items[0].actions.Any(x => x.terminalCode == "K1" && x.accessLevel.bumpToStatusCode == (int)status));
                    f.Call("Bump", new { terminal = "K1", orderId = order.Id });
                    KdsFront.Until(() => f.Status(order.Id) == status);
                }

                var data = JObject.Parse(f.Call("GetLastOrders", new { terminal = "K1" }))["data"];
                // a appears once though bumped twice, ahead of b because its last bump is the
                // newest, and its state is the latest one, Completed.
                Assert.Equal(new[] { a.Id, b.Id }, data.Select(o => (Guid)o["orderId"]));
                Assert.Equal((int)KitchenOrderItemProcessingStatus.Completed, (int)data[0]["state"]["state"]);
            }
        }

        [Fact]
        public void GetTerminals_AnswersEveryTerminalWithItsState()
        {
            using (var f = new KdsFront())
            {
                // K2 starts inactive, so the answer shows both values of the flag.
                f.CloudConfig.terminals[1].isActive = false;
                f.Start();
                // Terminals come in config order with code, name and isActive; the null request is
                // sent as the text null.
                Assert.Equal("{\"error\":false,\"data\":[{\"code\":\"K1\",\"name\":\"Terminal K1\",\"isActive\":true},{\"code\":\"K2\",\"name\":\"Terminal K2\",\"isActive\":false}]}",
                    f.Call("GetTerminals", null));
            }
        }
    }
}
