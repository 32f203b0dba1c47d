/*
 * Drives the plug-in's menu buttons through the in-memory front and checks what they change on
 * terminals, kitchen orders and cloud requests. Each test builds a KdsFront and starts the plug-in
 * so the cloud config is loaded. It then queues, on the view manager, the answers the dialogs will
 * ask for, and presses a button by its caption. Orders are sent with SendBalanced so the plug-in
 * has stored its data before a button acts on them. Buttons that write a report are checked by
 * reading test.txt back from the front's data directory.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brarovo.Front.Api.Data.Kitchen;
using Brarovo.Front.Api.Data.View;
using Brarovo.Front.Api.KDSBalancerPlugin;
using Xunit;

namespace Front.KDSBalancer.Tests
{
    public class ButtonTests
    {
        /// <summary>
        /// Builds a front whose terminals bump both the order and the first main-items predicate to
        /// COMPLETED, keeping each default terminal's code and order predicate.
        /// </summary>
        private static KdsFront BumpingFront()
        {
            var f = new KdsFront();
            // Replaces each default terminal with a fresh one of the same code; the order
            // predicate is reassigned from the old terminal, because without it K1 and K2 would
            // lose their queue filters, 1 and 2.
            f.CloudConfig.terminals = f.CloudConfig.terminals.Select(t => f.Terminal(t.code, x =>
            {
                x.ordersPredicate = t.ordersPredicate;
                x.ordersPredicate.bumpToStatusCode = "COMPLETED";
                x.mainItemsPredicates[0].bumpToStatusCode = "COMPLETED";
            })).ToList();
            return f;
        }

        [Fact]
        public void ChangeTerminalStatus_AsksCodeAndOnOff()
        {
            using (var f = new KdsFront())
            {
                f.Start();
                // The dialogs take their answers in order from these queues: the keyboard answer
                // names the terminal, and the yes/no answer switches it off.
                f.Vm.KeyboardAnswers.Enqueue("K2");
                f.Vm.YesNoAnswers.Enqueue(false);
                f.Press("KDS: изменить статус терминала");
                // Index 1 is K2, the second terminal of the default config.
                Assert.False(Config.Instance.terminals[1].isActive);
                // The change is also posted to the cloud as JSON with the terminal code and the
                // new flag.
                Assert.Contains(("/api/internal/kor/terminal/set-status", "{\"code\":\"K2\",\"is_active\":false}"), f.CloudRequests);
            }
        }

        [Fact]
        public void BumpAll_ServesEveryItem_AndClearsEveryAction()
        {
            using (var f = new KdsFront())
            {
                f.Start();
                // Two orders, so the button must reach each of them rather than just one.
                var orders = new[] { f.SendBalanced(), f.SendBalanced() };
                f.Press("KDS: сбросить все заказы");
                foreach (var order in orders)
                {
                    Assert.Equal(KitchenOrderItemProcessingStatus.Served, f.Status(order.Id));
                    // The plug-in's own record is expected at state 4, with no action left on the
                    // order or on any item.
                    Assert.Equal(4, f.Data(order.Id).state);
                    // Concatenates order-level and item-level actions so one Empty check covers
                    // both.
                    Assert.Empty(f.Data(order.Id).actions.Concat(f.Data(order.Id).items.SelectMany(i => i.actions)));
                }
            }
        }

        [Fact]
        public void BumpOrder_ServesTheOrderOfTheNumberEntered()
        {
            using (var f = new KdsFront())
            {
                f.Start();
                var order = f.SendBalanced();
                var other = f.SendBalanced();
                // The number dialog answers with the first order's number; the second order must
                // stay Idle, which shows that only the matching order was served.
                f.Vm.InputDialogAnswers.Enqueue(new NumberInputDialogResult(order.Number));
                f.Press("KDS: сбросить заказ");
                Assert.Equal(KitchenOrderItemProcessingStatus.Served, f.Status(order.Id));
                Assert.Empty(f.Data(order.Id).actions);
                Assert.Equal(KitchenOrderItemProcessingStatus.Idle, f.Status(other.Id));
            }
        }

        [Fact]
        public void BumpTerminalOrders_BumpsTheOrdersOnTheTerminalEntered()
        {
            using (var f = BumpingFront())
            {
                f.Start();
                // The default balancing gives the first order to K1 and the second to K2, which
                // the names and the Idle check on onK2 rely on.
                var onK1 = f.SendBalanced();
                var onK2 = f.SendBalanced();
                f.Vm.KeyboardAnswers.Enqueue("K1");
                f.Press("KDS: сбросить заказы терминала");
                // BumpingFront makes the bump end at Completed rather than Served, and the
                // plug-in's record moves to state 3.
                Assert.Equal(KitchenOrderItemProcessingStatus.Completed, f.Status(onK1.Id));
                Assert.Equal(3, f.Data(onK1.Id).state);
                Assert.Equal(KitchenOrderItemProcessingStatus.Idle, f.Status(onK2.Id));
            }
        }

        [Fact]
        public void History_ShowsTheTerminalsLastOrders()
        {
            using (var f = BumpingFront())
            {
                f.Start();
                var order = f.SendBalanced();
                // Bumps through the external operation first so K1 has an order in its history,
                // then waits for the front's item status before asking for it.
                f.Call("Bump", new { terminal = "K1", orderId = order.Id });
                KdsFront.Until(() => f.Status(order.Id) == KitchenOrderItemProcessingStatus.Completed);
                f.Vm.KeyboardAnswers.Enqueue("K1");
                f.Press("KDS: история заказов");
                // The history is shown in the single popup of kind ok, whose text carries the
                // bumped order's id as JSON.
                Assert.Contains($"\"orderId\":\"{order.Id}\"", f.Vm.Popups.Single(p => p.Kind == "ok").Text);
            }
        }

        [Fact]
        public void ReloadConfig_TakesTheCloudsConfigAgain()
        {
            using (var f = new KdsFront())
            {
                f.Start();
                // Changes what the cloud serves to a single terminal K3; the plug-in's config only
                // changes once the button makes it fetch again.
                f.CloudConfig = new Data { queueGroups = f.CloudConfig.queueGroups, terminals = new List<Terminal> { f.Terminal("K3") } };
                f.Press("KDS: обновить конфигурацию");
                // Polls until the config holds exactly K3, so a config that kept K1 or K2 would
                // time out.
                KdsFront.Until(() => Config.Instance.terminals.Select(t => t.code).SequenceEqual(new[] { "K3" }));
            }
        }

        [Fact]
        public void QueueStatus_ListsTheOrdersStillWaiting()
        {
            using (var f = new KdsFront())
            {
                f.Start();
                var waiting = f.SendBalanced();
                // An order whose item is already Cooking1 is sent with Send, since SendBalanced
                // always sends an Idle item; its stored data is awaited the same way SendBalanced
                // does.
                var cooking = f.Send(items: f.Item(KitchenOrderItemProcessingStatus.Cooking1));
                KdsFront.Until(() => f.Data(cooking.Id)?.items?.Count > 0);
                f.Press("KDS: текущая статус очередей");
                // The queue report is read from test.txt in the data directory, and only the Idle
                // order may appear in it.
                var text = File.ReadAllText(Path.Combine(f.Dir, "test.txt"));
                Assert.Contains(waiting.Id.ToString(), text);
                Assert.DoesNotContain(cooking.Id.ToString(), text);
            }
        }

        [Fact]
        public void KitchenOrders_WritesTheChosenOrdersData()
        {
            using (var f = new KdsFront())
            {
                f.Start();
                f.SendBalanced();
                var chosen = f.SendBalanced();
                // Chooser index 1 picks the second order; the chooser lists the orders as 1 and 2.
                f.Vm.ChooserAnswers.Enqueue(1);
                f.Press("KitchenOrders");
                Assert.Equal(new[] { "1", "2" }, f.Vm.ChooserPopups.Single().Items);
                // The file must equal the chosen order's stored plug-in data verbatim.
                Assert.Equal(f.Front.TryGetKitchenOrderExternalDataByKey(chosen, KDSBalancerPlugin.PluginData), File.ReadAllText(Path.Combine(f.Dir, "test.txt")));
            }
        }
    }
}
