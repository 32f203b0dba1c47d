// Stand-in for the front program's plug-in API (not the real thing): the front's notifications as plug-ins subscribe to them.
using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.UI;

namespace Brarovo.Front.Api
{
    public partial interface INotificationService
    {
        IObservable<IFrontDeliverySettings> FrontDeliverySettingsChanged { get; }
        IObservable<IAutoAdditionSettings> AutoAdditionSettingsChanged { get; }
        IObservable<(IOrder order, IReadOnlyCollection<IOrderRootItem> addingItems, IViewManager vm)> BeforeAddOrderItems { get; }
    }
}
