/*
 * Unit tests of the delivery-history view models, built directly without a front. They cover the
 * repeat message and availability of a DeliveryModel and the commands handing items to the
 * supplied action. They also check property-change notices and the MultiString text. A second
 * class covers the main window view model and the interface resolver in the shared container.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Brarovo.Front.Api.DeliveryHistoryPlugin.Core;
using Brarovo.Front.Api.DeliveryHistoryPlugin.Core.SimpleIoC;
using Brarovo.Front.Api.DeliveryHistoryPlugin.Localization;
using Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels;
using Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels.Interfaces;
using Xunit;

namespace Front.DeliveryHistory.Tests
{
    public class ViewModelTests
    {
        /// <summary>
        /// Makes a product item of amount 1 with no size or modifiers, carrying the given
        /// availability and add action.
        /// </summary>
        private static IOrderItemModel Item(string name, bool isAvailable, Action<IOrderItemModel> add = null) =>
            new ProductOrderItemModel(name, 1, null, isAvailable, Guid.NewGuid(), null, add);

        /// <summary>
        /// Repeat hands the available items to the action in list order, so Soup and Pizza go and
        /// Salad is skipped; the message shows 2 of 3.
        /// </summary>
        [Fact]
        public void RepeatOrderCommand_AddsTheAvailableItemsOfTheGivenDeliveryInOrder()
        {
            var added = new List<string>();
            Action<IOrderItemModel> add = i => added.Add(i.Name);
            var delivery = new DeliveryModel(7, DateTime.Today,
                new[] { Item("Soup", true, add), Item("Salad", false, add), Item("Pizza", true, add) }, "Main st 1", 30m, add);

            Assert.Equal(string.Format(UIResources.RepeatFormat, 2, 3), delivery.RepeatMessage);
            Assert.True(delivery.IsAvailable);
            Assert.True(delivery.RepeatOrderCommand.CanExecute(delivery));
            delivery.RepeatOrderCommand.Execute(delivery);
            Assert.Equal(new[] { "Soup", "Pizza" }, added);
        }

        /// <summary>
        /// Two available items give RepeatAll and true. An empty list also gives RepeatAll, but
        /// false. One unavailable item gives the 0 of 1 format and false, and a null list gives a
        /// null message and false.
        /// </summary>
        [Theory]
        [InlineData(new[] { true, true }, "all", true)]
        [InlineData(new bool[0], "all", false)]
        [InlineData(new[] { false }, "0 of 1", false)]
        [InlineData(null, null, false)]
        public void RepeatMessage_AndIsAvailable_FollowTheItems(bool[]? availability, string? message, bool isAvailable)
        {
            var delivery = new DeliveryModel(1, DateTime.Today, availability?.Select(a => Item("Tea", a)).ToList(), "", 0m, null);

            // The keyword column becomes the expected text: "all" means RepeatAll, null means no
            // message, and anything else is the format filled with 0 and 1.
            var expected = message == "all" ? UIResources.RepeatAll
                : message == null ? null : string.Format(UIResources.RepeatFormat, 0, 1);
            Assert.Equal(expected, delivery.RepeatMessage);
            Assert.Equal(isAvailable, delivery.IsAvailable);
        }

        /// <summary>
        /// The add command does not check availability itself, so an unavailable item still reaches
        /// the action.
        /// </summary>
        [Fact]
        public void AddOrderItemToDeliveryCommand_HandsEvenAnUnavailableItemToTheAction()
        {
            var added = new List<IOrderItemModel>();
            var unavailable = Item("Salad", false, added.Add);

            unavailable.AddOrderItemToDeliveryCommand.Execute(unavailable);

            Assert.Equal(new[] { unavailable }, added);
        }

        /// <summary>
        /// Setting the same message twice raises one notice, and changing AddedCounter raises none.
        /// </summary>
        [Fact]
        public void AddedMessage_RaisesPropertyChangedOnlyOnAChange()
        {
            var item = (OrderItemModel)Item("Tea", true);
            var raised = new List<string>();
            ((INotifyPropertyChanged)item).PropertyChanged += (_, e) => raised.Add(e.PropertyName);

            item.AddedMessage = "Added 1";
            item.AddedMessage = "Added 1";
            item.AddedCounter = 2;
            Assert.Equal(new[] { nameof(IOrderItemModel.AddedMessage) }, raised);
        }

        /// <summary>
        /// An amount over 1 is prefixed as "n x " and a size follows the name. Each modifier goes
        /// on its own line, indented by three spaces. A compound item puts its common modifiers
        /// under the header and then each half with its own modifiers. With no halves or modifiers,
        /// only "3 x Pie" remains.
        /// </summary>
        [Fact]
        public void MultiString_ShowsAmountSizeModifiersAndHalves()
        {
            var soup = new ProductOrderItemModel("Soup", 2, new ProductSize("Large", Guid.NewGuid()), true, Guid.NewGuid(),
                new[] { new ModifierModel("Bread", 1, Guid.NewGuid(), null) }, null);
            var tea = new ProductOrderItemModel("Tea", 1, null, true, Guid.NewGuid(), null, null);
            var pizza = new CompoundOrderItemModel("Pizza", 1, new ProductSize("30cm", Guid.NewGuid()), true,
                new CompoundOrderItemComponentModel("Half A", Guid.NewGuid(), new[] { new ModifierModel("Cheese", 2, Guid.NewGuid(), Guid.NewGuid()) }),
                new CompoundOrderItemComponentModel("Half B", Guid.NewGuid(), new IModifierModel[0]),
                new[] { new ModifierModel("Sauce", 1, Guid.NewGuid(), null) }, null, Guid.NewGuid());
            var whole = new CompoundOrderItemModel("Pie", 3, null, true, null, null, null, null, null);

            Assert.Equal("2 x Soup Large\n   Bread", soup.MultiString);
            Assert.Equal("Tea", tea.MultiString);
            Assert.Equal("Pizza 30cm\n   Sauce\nHalf A\n   2 x Cheese\nHalf B", pizza.MultiString);
            Assert.Equal("3 x Pie", whole.MultiString);
        }
    }

    /// <summary>
    /// Tests that use the plug-in's container, which is one per process.
    /// </summary>
    [Collection(nameof(ContainerService))]
    public class MainWindowViewModelTests
    {
        /// <summary>
        /// The resolver is registered in the container before the view model is built, so the test
        /// can see that the view model's type is mapped to IMainWindowViewModel.
        /// </summary>
        [Fact]
        public void MainWindowViewModel_IsRegisteredAgainstTheInterfaceItImplements()
        {
            var resolver = new ViewModelInterfaceResolver();
            ContainerService.Instance.RegisterSingleton<IViewModelInterfaceResolver>(resolver);
            var viewModel = new MainWindowViewModel(new IDeliveryModel[0]);

            Assert.Equal(typeof(IMainWindowViewModel), resolver.GetInterface(typeof(MainWindowViewModel)));
            Assert.IsAssignableFrom<IMainWindowViewModel>(viewModel);
            Assert.Equal(UIResources.MainWindowTitle, viewModel.Title);
        }

        /// <summary>
        /// A second Register for the same type is ignored, and an unknown type throws
        /// KeyNotFoundException.
        /// </summary>
        [Fact]
        public void ViewModelInterfaceResolver_KeepsTheFirstRegistration_AndThrowsForAnUnknownType()
        {
            var resolver = new ViewModelInterfaceResolver();
            resolver.Register(typeof(MainWindowViewModel), typeof(IMainWindowViewModel));
            resolver.Register(typeof(MainWindowViewModel), typeof(IViewModelBase));

            Assert.Equal(typeof(IMainWindowViewModel), resolver.GetInterface(typeof(MainWindowViewModel)));
            Assert.Throws<KeyNotFoundException>(() => resolver.GetInterface(typeof(DeliveryModel)));
        }
    }
}
