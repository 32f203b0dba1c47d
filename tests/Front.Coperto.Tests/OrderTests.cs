/*
 * Tests of a coperto plugin on an in-memory front, which adds, moves and removes coperto lines in
 * an order as it is opened, gains or loses guests, changes section, is merged or is split. Each
 * test builds a CopertoFront fixture and adds coperto products to sections. It starts the plugin
 * with those products, or with a config written beforehand, and then drives the front. Results are
 * read back as amounts or as item tuples through fixture helpers. Popups the plugin shows are
 * recorded in f.Vm, and answers to choosers and quantity dialogs have to be queued before the
 * action that shows them.
 */
using System.Linq;
using Brarovo.Front.Api.Data.Orders;
using Xunit;

namespace Front.Coperto.Tests
{
    public class OrderTests
    {
        /// <summary>
        /// With one coperto product there is nothing to ask, so opening a three-guest order must
        /// show no popup and must give each guest index 0 to 2 its own unprinted line of 1.
        /// </summary>
        [Fact]
        public void OpeningEmptyOrder_AddsOneCopertoPerGuest()
        {
            using (var f = new CopertoFront())
            {
                var coperto = f.Front.AddProduct("Coperto", f.Hall);
                f.Start(coperto);
                var order = f.Open(f.HallTable, 3, 3);
                // Each tuple is the amount, the guest index and the printed flag the fixture
                // reports for one coperto line.
                Assert.Equal(new[] { (1m, 0, false), (1m, 1, false), (1m, 2, false) }, f.Items(order.Id, coperto));
                Assert.Empty(f.Vm.Popups);
            }
        }

        /// <summary>
        /// An order on the pickup table gets no coperto, and neither does an order that already
        /// holds an item when it is opened.
        /// </summary>
        [Fact]
        public void OpeningOrder_OnPickupTableOrWithItems_AddsNothing()
        {
            using (var f = new CopertoFront())
            {
                var coperto = f.Front.AddProduct("Coperto", f.Hall);
                var water = f.Front.AddProduct("Water", f.Hall);
                f.Start(coperto);
                Assert.Empty(f.Open(f.Pickup, 2).Items);
                // CreateOrder, AddItem and then OpenOrder are used instead of f.Open, so the water
                // item is already in the order when the plugin sees it opened.
                var order = f.Front.CreateOrder(f.HallTable, 2);
                f.Front.AddItem(order.Id, water, 1);
                f.Front.OpenOrder(order.Id);
                Assert.Equal(0, f.Amount(order.Id, coperto));
            }
        }

        /// <summary>
        /// In each row, chooser answer 1 picks House for both guests, and -1 cancels so nothing is
        /// added. A null answer means the Extended quantity popup gets {1, 1} instead. The last row
        /// maps the hall section to House, so no popup is shown and House gets 2.
        /// </summary>
        [Theory]
        [InlineData("<PopupTypeOnOrderCreate>Simple</PopupTypeOnOrderCreate>", 1, 0, 2)]
        [InlineData("<PopupTypeOnOrderCreate>Simple</PopupTypeOnOrderCreate>", -1, 0, 0)]
        [InlineData("<PopupTypeOnOrderCreate>Extended</PopupTypeOnOrderCreate>", null, 1, 1)]
        [InlineData("<SectionIdsToProductIds><i><SectionId>{hall}</SectionId><ProductId>{house}</ProductId></i></SectionIdsToProductIds>", null, 0, 2)]
        public void OpeningOrder_WithTwoCoperto_TakesSectionDefaultOrAsks(string options, int? chosen, int bread, int house)
        {
            using (var f = new CopertoFront())
            {
                var breadCoperto = f.Front.AddProduct("Bread", f.Hall);
                var houseCoperto = f.Front.AddProduct("House", f.Hall);
                // The {hall} and {house} placeholders become the real section and product ids
                // before the config is written.
                f.WriteConfig(new[] { breadCoperto, houseCoperto }, options.Replace("{hall}", f.Hall.Id.ToString()).Replace("{house}", houseCoperto.Id.ToString()));
                // Answers are queued before Start and Open because the popup takes them as it
                // appears.
                if (chosen != null)
                    f.Vm.ChooserAnswers.Enqueue(chosen.Value);
                else
                    f.Vm.QuantityAnswers.Enqueue(new[] { 1, 1 });
                // Start is called with no products, so the plugin relies on the config written
                // above.
                f.Start();
                var order = f.Open(f.HallTable, 2);
                Assert.Equal(bread, f.Amount(order.Id, breadCoperto));
                Assert.Equal(house, f.Amount(order.Id, houseCoperto));
                // Only the Simple rows show a chooser, and it is recorded with SelectedIndex -1.
                // The other rows record no chooser at all.
                Assert.Equal(options.Contains("Simple") ? new[] { -1 } : new int[0], f.Vm.ChooserPopups.Select(p => p.SelectedIndex));
            }
        }

        /// <summary>
        /// Two guests give an unprinted line of 2, and going to 4 grows that same line to 4. After
        /// printing, a fifth guest gets a new unprinted line of 1 and the printed line is left
        /// alone. Going back to 4 removes that unprinted 1 before any printed line is touched.
        /// </summary>
        [Fact]
        public void AddingGuests_AddsCoperto_RemovingGuests_RemovesUnprintedFirst()
        {
            using (var f = new CopertoFront())
            {
                var coperto = f.Front.AddProduct("Coperto", f.Hall);
                f.Start(coperto);
                var order = f.Open(f.HallTable, 2);
                f.Front.ChangeGuests(order.Id, 4);
                Assert.Equal(new[] { (4m, 0, false) }, f.Items(order.Id, coperto));
                f.Front.PrintOrderItems(order.Id);
                f.Front.ChangeGuests(order.Id, 5);
                Assert.Equal(new[] { (1m, 0, false), (4m, 0, true) }, f.Items(order.Id, coperto));
                f.Front.ChangeGuests(order.Id, 4);
                Assert.Equal(new[] { (4m, 0, true) }, f.Items(order.Id, coperto));
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void RemovingPrintedCoperto_NeedsRemovalTypeWithoutWriteoff(bool removalType)
        {
            using (var f = new CopertoFront())
            {
                var coperto = f.Front.AddProduct("Coperto", f.Hall);
                // The isActive flag decides whether a removal type without write-off is available
                // when the printed line has to go.
                f.Front.AddRemovalType("Without write-off", WriteoffType.WithoutReason, isActive: removalType);
                f.Start(coperto);
                // The second guest's printed line of 3 is deleted and 2 are given back to the first guest, who had none.
                var order = f.Front.CreateOrder(f.HallTable, 3, 2);
                f.Front.AddItem(order.Id, coperto, 3, guestIndex: 1);
                f.Front.PrintOrderItems(order.Id);
                f.Front.OpenOrder(order.Id);
                f.Front.ChangeGuests(order.Id, 2);
                // Without the removal type, the printed line of 3 on guest 1 stays as it is, and
                // an error popup names the missing removal type.
                Assert.Equal(removalType ? new[] { (2m, 0, false) } : new[] { (3m, 1, true) }, f.Items(order.Id, coperto));
                Assert.Equal(removalType ? new string[0] : new[] { Brarovo.Front.Api.Coperto.Resources.CopertoResources.NoRemovalTypeToDeleteCoperto },
                    f.Vm.Popups.Where(p => p.Kind == "error").Select(p => p.Text));
            }
        }

        [Fact]
        public void MovingToAnotherSection_AsksAgain()
        {
            using (var f = new CopertoFront())
            {
                var hallCoperto = f.Front.AddProduct("Hall coperto", f.Hall);
                var terraceCoperto = f.Front.AddProduct("Terrace coperto", f.Terrace);
                f.Start(hallCoperto, terraceCoperto);
                var order = f.Open(f.HallTable, 2);
                Assert.Equal(2, f.Amount(order.Id, hallCoperto));

                // A table in the same section keeps the section's coperto, so the plugin asks
                // nothing.
                f.Front.MoveOrder(order.Id, f.Hall.Tables.Last());
                Assert.Empty(f.Vm.Popups);

                // The answers follow the popup's item order, terrace first, so the terrace coperto
                // gets 2 and the hall coperto 0.
                f.Vm.QuantityAnswers.Enqueue(new[] { 2, 0 });
                f.Front.MoveOrder(order.Id, f.Terrace.Tables.First());
                // The popup lists the new section's product first, then the current hall line
                // holding 2.
                Assert.Equal(new[] { ("Terrace coperto", 0, 0, 2), ("Hall coperto", 2, 0, 2) }, f.Vm.QuantityPopups.Single().Items);
                Assert.Equal(0, f.Amount(order.Id, hallCoperto));
                Assert.Equal(2, f.Amount(order.Id, terraceCoperto));
            }
        }

        [Fact]
        public void MergedOrder_IsNeverEdited()
        {
            using (var f = new CopertoFront())
            {
                var coperto = f.Front.AddProduct("Coperto", f.Hall);
                f.Start(coperto);
                var head = f.Front.CreateOrder(f.HallTable, 1);
                var order = f.Open(f.HallTable, 2);
                // Once the order is merged into head, a later guest change must leave its coperto
                // of 2 as it is.
                f.Front.MergeOrder(order.Id, head.Id);
                f.Front.ChangeGuests(order.Id, 3);
                Assert.Equal(2, f.Amount(order.Id, coperto));
            }
        }

        [Fact]
        public void SplitOrders_CopertoBalancedOverGroup()
        {
            using (var f = new CopertoFront())
            {
                var coperto = f.Front.AddProduct("Coperto", f.Hall);
                f.Start(coperto);
                var parent = f.Open(f.HallTable, 2, 2);
                f.Front.CloseOrder();
                // The order is closed before the split, and its first product item is the one
                // moved to the child.
                var moved = f.Order(parent.Id).Items.OfType<Brarovo.Front.Api.InMemory.OrderProductItem>().First();
                // The child is split from the parent with 1 guest and takes the moved item.
                var child = f.Front.SplitOrder(parent.Id, 1, moved.Id);
                f.Front.OpenOrder(child.Id);
                f.Front.ChangeGuests(child.Id, 2);
                // Parent and child are counted as one group: after the child goes to 2 guests, the
                // parent holds 1 and the child 3, so 4 coperto in all.
                Assert.Equal(1, f.Amount(parent.Id, coperto));
                Assert.Equal(3, f.Amount(child.Id, coperto));
            }
        }

        [Fact]
        public void SplitOfASplitOrder_CopertoBalancedOverTheRootsGroup()
        {
            using (var f = new CopertoFront())
            {
                var coperto = f.Front.AddProduct("Coperto", f.Hall);
                f.Start(coperto);
                var root = f.Open(f.HallTable, 2, 2);
                f.Front.CloseOrder();
                // The root is split once, and then the child is split again, so the child is
                // itself the parent of a further split.
                var child = f.Front.SplitOrder(root.Id, 1, f.Order(root.Id).Items.OfType<Brarovo.Front.Api.InMemory.OrderProductItem>().First().Id);
                f.Front.SplitOrder(child.Id, 1);
                f.Front.OpenOrder(child.Id);
                f.Front.ChangeGuests(child.Id, 2);
                // The child's coperto of 4 shows the balancing runs over the root's group and not
                // over the child's own split.
                Assert.Equal(4, f.Amount(child.Id, coperto));
            }
        }
    }
}
