// Stand-in for the front program's plug-in API (not the real thing): the notifications the coperto plug-in subscribes to.
using System;
using System.Globalization;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Screens;
using Brarovo.Front.Api.UI;

namespace Brarovo.Front.Api
{
    public partial interface INotificationService
    {
        IObservable<(CultureInfo Culture, CultureInfo UiCulture)> CurrentCultureChanged { get; }
        IObservable<(IOrder order, IOperationService operationService, IViewManager viewManager)> NavigatingToPaymentScreen { get; }
        IObservable<(IOrder order, IOperationService operationService, IViewManager viewManager)> BeforeOrderBill { get; }
        IObservable<IScreen> ScreenChanged { get; }
        IObservable<EntityChangedEventArgs<IOrder>> OrderChanged { get; }
        IObservable<EntityChangedEventArgs<ITerminalsGroup>> TerminalsGroupChanged { get; }
        IObservable<EntityChangedEventArgs<IRestaurantSection>> RestaurantSectionChanged { get; }
        IObservable<IProduct> ProductChanged { get; }
        IObservable<(IOrder parent, IOrder child, IOperationService os, IViewManager vm)> ChildOrderCreated { get; }
    }
}
