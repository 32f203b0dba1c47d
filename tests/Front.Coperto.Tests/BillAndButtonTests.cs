/*
 * Drives the coperto plug-in through the in-memory front: billing and payment of orders whose
 * coperto amount differs from the guest count, the order-edit screen button, and an inactive
 * coperto product. CopertoFront builds the front and plug-in; its ViewManager records each
 * quantity popup and takes answers from QuantityAnswers, and with no answer queued the tests
 * expect the popup to count as cancelled.
 */
using System;
using System.Linq;
using Brarovo.Front.Api.Coperto.Resources;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.InMemory;
using Xunit;

namespace Front.Coperto.Tests
{
    public class BillAndButtonTests
    {
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void BillOrPayment_UnbalancedOrder_AsksAndCancelCancels(bool payment)
        {
            using (var f = new CopertoFront())
            {
                var coperto = f.Front.AddProduct("Coperto", f.Hall);
                f.Start(coperto);
                // Two guests with one coperto leave the order unbalanced, so the popup offers
                // exactly 2 as both minimal and maximal total.
                var order = f.Front.CreateOrder(f.HallTable, 2);
                f.Front.AddItem(order.Id, coperto, 1);
                Func<bool> operation = () => payment ? f.Front.GoToPayment(order.Id) : f.Front.BillOrder(order.Id);

                // No answer is queued, so the popup is cancelled and the operation refused with
                // the order still New.
                Assert.False(operation());
                Assert.Equal((2, 2), f.Vm.QuantityPopups.Select(p => (p.MinimalTotal, p.MaximalTotal)).Single());
                Assert.Equal(OrderStatus.New, f.Order(order.Id).Status);

                f.Vm.QuantityAnswers.Enqueue(new[] { 2 });
                // Answering 2 sets the amount to 2; billing then moves the order to Bill, while
                // going to payment leaves it New.
                Assert.True(operation());
                Assert.Equal(2, f.Amount(order.Id, coperto));
                Assert.Equal(payment ? OrderStatus.New : OrderStatus.Bill, f.Order(order.Id).Status);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Bill_BalancedOrder_AsksOnlyWithAdditionalCheck(bool additionalCheck)
        {
            using (var f = new CopertoFront())
            {
                var coperto = f.Front.AddProduct("Coperto", f.Hall);
                f.WriteConfig(new[] { coperto }, $"<AdditionalCheckBeforePayment>{additionalCheck.ToString().ToLowerInvariant()}</AdditionalCheckBeforePayment>");
                f.Start();
                var order = f.Open(f.HallTable, 2);
                // Queued in both cases; without the additional check the balanced order is
                // expected to show no popup.
                f.Vm.QuantityAnswers.Enqueue(new[] { 2 });
                Assert.True(f.Front.BillOrder(order.Id));
                Assert.Equal(additionalCheck ? 1 : 0, f.Vm.QuantityPopups.Count);
            }
        }

        [Theory]
        [InlineData("inactive")]
        [InlineData("invalid")]
        [InlineData("prechequed")]
        [InlineData("delivery")]
        [InlineData("fractional")]
        [InlineData("not on sale")]
        public void Button_TellsWhyItCannotEdit(string why)
        {
            using (var f = new CopertoFront())
            {
                var coperto = f.Front.AddProduct("Coperto", f.Hall);
                var water = f.Front.AddProduct("Water", f.Hall, f.Terrace);
                // For invalid the config lists Water, whose type then becomes a service; for
                // inactive the config itself turns the plug-in off.
                f.WriteConfig(why == "invalid" ? new[] { water } : new[] { coperto }, why == "inactive" ? "<IsActive>false</IsActive>" : "");
                if (why == "invalid")
                    water.Type = Brarovo.Front.Api.Data.Assortment.ProductType.SERVICE;
                f.Start();
                // Coperto is sold only in the hall, so a terrace table gives the not-on-sale case;
                // Water, sold in both, fills the delivery order.
                var order = why == "delivery"
                    ? f.Front.AddOrder(new DeliveryOrder(new OrderProductItem(water, 1m) { Amount = 1 }) { Tables = new[] { f.HallTable } })
                    : f.Front.CreateOrder(why == "not on sale" ? f.Terrace.Tables.First() : f.HallTable, 2);
                if (why == "prechequed")
                {
                    f.Front.AddItem(order.Id, coperto, 2);
                    // Two coperto for two guests balance the order, so billing succeeds and leaves
                    // it pre-chequed.
                    Assert.True(f.Front.BillOrder(order.Id));
                }
                if (why == "fractional")
                    f.Front.AddItem(order.Id, coperto, 1.5m);
                f.Front.OpenOrder(order.Id);

                f.Front.ClickOrderEditScreenButton(CopertoResources.Coperto);

                var expected = why == "inactive" ? CopertoResources.CopertoPluginInactiveCheckSettings
                    : why == "invalid" ? CopertoResources.CopertoPluginSettingsInvalid
                    : why == "prechequed" ? CopertoResources.OrderPrechequed
                    : why == "delivery" ? CopertoResources.OrderIsDelivery
                    : why == "fractional" ? string.Format(CopertoResources.CopertoFractionalAmount, order.Number, "Coperto")
                    : string.Format(CopertoResources.CopertoExcludedFromSale, "Terrace");
                // Each reason must give exactly one ok popup with the coperto title and its own
                // text.
                Assert.Equal(new[] { ("ok", CopertoResources.Coperto, expected) }, f.Vm.Popups);
            }
        }

        [Fact]
        public void Button_QuantityPopupResultApplied()
        {
            using (var f = new CopertoFront())
            {
                var coperto = f.Front.AddProduct("Coperto", f.Hall);
                f.Start(coperto);
                var order = f.Open(f.HallTable, 3);
                f.Vm.QuantityAnswers.Enqueue(new[] { 1 });
                f.Front.ClickOrderEditScreenButton(CopertoResources.Coperto);
                var popup = f.Vm.QuantityPopups.Single();
                // For three guests the popup allows any total from 0 to 3, and answering 1 sets
                // the amount to 1.
                Assert.Equal((0, 3, ("Coperto", 3, 0, 3)), (popup.MinimalTotal, popup.MaximalTotal, popup.Items.Single()));
                Assert.Equal(1, f.Amount(order.Id, coperto));
            }
        }

        [Fact]
        public void InactiveCoperto_IsRefusedByFront_AndTheWaiterIsTold()
        {
            using (var f = new CopertoFront())
            {
                var coperto = f.Front.AddProduct("Coperto", f.Hall);
                // The front refuses an inactive product, so opening leaves the order empty and a
                // selection failure notice is posted.
                coperto.IsActive = false;
                f.Start(coperto);
                var order = f.Open(f.HallTable, 2);
                Assert.Empty(order.Items);
                Assert.Equal(CopertoResources.CopertoSelectionFailed, f.Front.NotificationMessages.Single().Message);
            }
        }
    }
}
