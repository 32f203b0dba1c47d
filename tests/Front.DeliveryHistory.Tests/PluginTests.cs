/*
 * Tests of a delivery-history plugin on InMemoryFront. The constructor sets up PluginContext, logs
 * a user in and adds six products. It then creates three earlier deliveries, two for one customer
 * and one for another, plus the current delivery for that customer. Salad is deactivated, and only
 * then is the plugin built. GetDeliveries turns the customer's earlier deliveries into models
 * whose commands add items into the current order.
 */
using System;
using System.Linq;
using Brarovo.Front.Api;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.DeliveryHistoryPlugin;
using Brarovo.Front.Api.DeliveryHistoryPlugin.Core.SimpleIoC;
using Brarovo.Front.Api.DeliveryHistoryPlugin.Localization;
using Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels.Interfaces;
using Brarovo.Front.Api.InMemory;
using Xunit;

namespace Front.DeliveryHistory.Tests
{
    /// <summary>
    /// The class shares the ContainerService collection, so xUnit runs it one at a time with the
    /// other classes that use the plug-in's container.
    /// </summary>
    [Collection(nameof(ContainerService))]
    public class PluginTests : IDisposable
    {
        private readonly InMemoryFront front = new InMemoryFront();
        private readonly DeliveryHistoryFrontPlugin plugin;
        private readonly Product soup, salad, bread, margherita, pepperoni, cheese;
        private readonly DeliveryOrder current;

        public PluginTests()
        {
            // PluginContext has to be filled before the plugin is built at the end of the
            // constructor.
            PluginContext.Log = new ConsoleLog();
            PluginContext.Operations = front;
            PluginContext.Notifications = front;
            front.AddUser("Waiter", "1111");
            front.LogIn("1111");
            soup = front.AddProduct("Soup");
            salad = front.AddProduct("Salad");
            bread = front.AddProduct("Bread");
            margherita = front.AddProduct("Margherita");
            pepperoni = front.AddProduct("Pepperoni");
            cheese = front.AddProduct("Cheese");
            var customer = new Customer(Guid.NewGuid());
            var group = new ProductGroup(Guid.NewGuid());

            // The expected sum for this delivery is 20, the 14 of the soup line plus the 6 of the
            // live salad; the deleted salad's 1.90 is not counted.
            Delivery(customer, new DateTime(2026, 11, 1), "Main st",
                new OrderProductItem(soup, 14m)
                {
                    Amount = 2, Size = new ProductSize(Guid.NewGuid(), "Large"),
                    Modifiers = new[] { new OrderModifierItem(bread, 1, group) }
                },
                new OrderProductItem(salad, 6m) { Amount = 1 },
                new OrderProductItem(salad, 1.90m) { Amount = 1, Deleted = true });
            // This delivery belongs to another customer, so it must never appear in the history.
            Delivery(new Customer(Guid.NewGuid()), new DateTime(2026, 11, 5), "Other st", new OrderProductItem(soup, 7m) { Amount = 1 });
            // The pizza is a compound item with two halves, a size, a cheese modifier on the first
            // half and bread as a common modifier.
            Delivery(customer, new DateTime(2026, 11, 20), "Side st",
                new OrderCompoundItem(new CompoundItemTemplate(Guid.NewGuid(), "Pizza"), 1,
                    new OrderCompoundItemComponent(margherita) { Modifiers = new[] { new OrderModifierItem(cheese, 2, group) } },
                    new OrderCompoundItemComponent(pepperoni))
                {
                    Size = new ProductSize(Guid.NewGuid(), "30cm"),
                    CommonModifiers = new[] { new OrderModifierItem(bread, 1, null) }
                });
            // The current delivery is due tomorrow and has no items; it is the order whose
            // customer's history is looked up.
            current = Delivery(customer, DateTime.Today.AddDays(1), "Main st");
            // Salad is deactivated after the deliveries exist, so its history line shows as
            // unavailable.
            front.ChangeProduct(salad, p => p.IsActive = false);

            plugin = new DeliveryHistoryFrontPlugin();
        }

        public void Dispose() => plugin.Dispose();

        /// <summary>
        /// Builds a delivery for the given customer and time at house 1 on the given street, with
        /// one guest, and adds it to the front.
        /// </summary>
        private DeliveryOrder Delivery(Customer customer, DateTime date, string street, params IOrderRootItem[] items)
        {
            var order = new DeliveryOrder(items)
            {
                Customer = customer,
                ExpectedDeliverTime = date,
                Address = new Address { Street = new Street(Guid.NewGuid(), street, new City("Town")), House = "1" },
                Guests = new[] { new OrderGuestItem(0, "Guest 1") }
            };
            front.AddOrder(order);
            return order;
        }

        [Fact]
        public void Start_AddsItsButton_AndMapsTheCustomersEarlierDeliveries()
        {
            Assert.Equal(new[] { UIResources.MainWindowTitle }, front.OrderEditScreenButtons);

            var deliveries = DeliveryHistoryFrontPlugin.GetDeliveries(current, front);

            // Only the same customer's earlier deliveries are listed, newest first, so the order
            // is number 3 then number 1. Both number 2 and the current order are left out.
            Assert.Equal(new[] { 3, 1 }, deliveries.Select(d => d.OrderNumber));
            Assert.Equal(new[] { "Side st, 1", "Main st, 1" }, deliveries.Select(d => d.DeliveryAddress));
            Assert.Equal(new[] { new DateTime(2026, 11, 20), new DateTime(2026, 11, 1) }, deliveries.Select(d => d.Date));
            Assert.Equal(20m, deliveries[1].Sum);
            Assert.Equal(new[] { "Pizza 30cm\n   Bread\nMargherita\n   2 x Cheese\nPepperoni" }, deliveries[0].OrderItems.Select(i => i.MultiString));
            Assert.Equal(new[] { "2 x Soup Large\n   Bread", "Salad" }, deliveries[1].OrderItems.Select(i => i.MultiString));
            Assert.Equal(new[] { true, false }, deliveries[1].OrderItems.Select(i => i.IsAvailable));
            // With salad inactive, only 1 of the 2 lines can be repeated.
            Assert.Equal(string.Format(UIResources.RepeatFormat, 1, 2), deliveries[1].RepeatMessage);

            plugin.Dispose();
            Assert.Empty(front.OrderEditScreenButtons);
        }

        /// <summary>
        /// Each Execute of the soup item adds a separate line with the historical amount of 2, so
        /// items 0 and 1 are soups and item 2 is the pizza.
        /// </summary>
        [Fact]
        public void AddOrderItemToDeliveryCommand_AddsTheItemThroughAnEditSession_AndCountsIt()
        {
            var deliveries = DeliveryHistoryFrontPlugin.GetDeliveries(current, front);
            var soupItem = deliveries[1].OrderItems.First();
            var pizzaItem = deliveries[0].OrderItems.Single();

            soupItem.AddOrderItemToDeliveryCommand.Execute(soupItem);
            soupItem.AddOrderItemToDeliveryCommand.Execute(soupItem);
            pizzaItem.AddOrderItemToDeliveryCommand.Execute(pizzaItem);

            var items = front.TryGetOrderById(current.Id).Items;
            Assert.Equal(3, items.Count);
            var added = (IOrderProductItem)items[1];
            Assert.Equal((soup, 2m), (added.Product, added.Amount));
            Assert.Equal(new[] { ((IProduct)bread, 1m) }, added.Modifiers.Select(m => (m.Product, m.Amount)));
            var compound = (IOrderCompoundItem)items[2];
            Assert.Equal(("Pizza", "30cm"), (compound.Template.Name, compound.Size.Name));
            Assert.Equal((margherita, pepperoni), (compound.PrimaryComponent.Product, compound.SecondaryComponent.Product));
            Assert.Equal(new[] { cheese }, compound.PrimaryComponent.Modifiers.Select(m => m.Product));
            Assert.Equal(new[] { bread }, compound.CommonModifiers.Select(m => m.Product));
            Assert.Equal(2, soupItem.AddedCounter);
            Assert.Equal(string.Format(UIResources.AddedFormat, 2), soupItem.AddedMessage);
        }

        /// <summary>
        /// Repeat adds the soup but skips the salad, which was made inactive.
        /// </summary>
        [Fact]
        public void RepeatOrderCommand_AddsTheAvailableItemsToTheDeliveryBeingEdited()
        {
            var delivery = DeliveryHistoryFrontPlugin.GetDeliveries(current, front)[1];

            delivery.RepeatOrderCommand.Execute(delivery);

            Assert.Equal(new[] { soup }, front.TryGetOrderById(current.Id).Items.OfType<IOrderProductItem>().Select(i => i.Product));
        }

        /// <summary>
        /// When the front refuses the inactive soup, the order stays empty and the item's counter
        /// and message stay unset.
        /// </summary>
        [Fact]
        public void AddOrderItemToDelivery_ThatTheFrontRefuses_LeavesTheOrderAndTheCounter()
        {
            var soupItem = DeliveryHistoryFrontPlugin.GetDeliveries(current, front)[1].OrderItems.First();
            front.ChangeProduct(soup, p => p.IsActive = false);

            soupItem.AddOrderItemToDeliveryCommand.Execute(soupItem);

            Assert.Empty(front.TryGetOrderById(current.Id).Items);
            Assert.Equal(0, soupItem.AddedCounter);
            Assert.Null(soupItem.AddedMessage);
        }
    }
}
