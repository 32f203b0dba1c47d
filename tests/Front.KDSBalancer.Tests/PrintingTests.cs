/*
 * Checks the printing of a terminal whose printing status is specification_grill. It prints one
 * slip per item when the order arrives, none again when only the order's status changes, and one
 * cancellation slip when an item is deleted, printed once. The front records every printed
 * document, so the test counts them and reads their markup.
 */
using System.Collections.Generic;
using System.Linq;
using Brarovo.Front.Api.Data.Kitchen;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.InMemory;
using Brarovo.Front.Api.KDSBalancerPlugin;
using Xunit;

namespace Front.KDSBalancer.Tests
{
    public class PrintingTests
    {
        [Fact]
        public void GrillTerminal_PrintsASlipPerItemOnce_AndACancellationSlipOnceForADeletedItem()
        {
            using (var f = new KdsFront())
            {
                var grill = f.Front.AddSection("Grill", 1);
                f.Front.SetDishPrinter(grill, "grill-printer");
                // The only terminal prints to the grill section's dish printer.
                f.CloudConfig.terminals = new List<Terminal> { f.Terminal("G1", t => { t.printingStatus = PrintingStatus.specification_grill; t.printingSection = grill.Id; }) };
                f.Start();
                var fries = f.Front.AddProduct("Fries");
                var items = new[] { f.Item(), new KitchenOrderProductItem { Kitchen = f.Kitchen, Product = fries } };
                var order = f.Send(items: items);
                // Every slip must carry this cash number, so it is stored as the kitchen order's
                // external data before the two slips are awaited.
                f.Front.AddOrUpdateKitchenOrderExternalData(order, "ORDER_CASH_NUMBER", "17", false);
                KdsFront.Until(() => f.Front.PrintedDocuments.Count == 2);
                var slips = f.Front.PrintedDocuments.Select(p => p.Document.Markup.ToString()).ToList();
                Assert.All(slips, s => Assert.Contains("КТ#17", s));
                Assert.Contains(slips, s => s.Contains("Burger x 1"));
                Assert.Contains(slips, s => s.Contains("Fries x 1"));

                // The plug-in records the Bill status, and the count staying at 2 shows the slips
                // are not printed again.
                f.Front.SetOrderStatus(order.BaseOrderId, OrderStatus.Bill);
                KdsFront.Until(() => f.Data(order.Id).order_state == OrderStatus.Bill);
                Assert.Equal(2, f.Front.PrintedDocuments.Count);

                // Replaces the second item with a deleted item of the same id, which must produce
                // exactly one more slip, the cancellation.
                f.Front.ChangeKitchenOrderItems(order.Id, current => new IKitchenOrderCookingItem[]
                    { current[0], new KitchenOrderProductItem { Id = items[1].Id, Kitchen = f.Kitchen, Product = fries, Deleted = true } });
                KdsFront.Until(() => f.Front.PrintedDocuments.Count == 3);
                Assert.Contains("ОТМЕНА", f.Front.PrintedDocuments[2].Document.Markup.ToString());
                // A further update after the deletion must not print the cancellation again.
                f.Front.SetOrderStatus(order.BaseOrderId, OrderStatus.New);
                KdsFront.Until(() => f.Data(order.Id).order_state == OrderStatus.New);
                Assert.Equal(3, f.Front.PrintedDocuments.Count);
            }
        }
    }
}
