// Stand-in for the front program's plug-in API (not the real thing): the operations the coperto plug-in calls.
using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Security;
using Brarovo.Front.Api.Editors;
using Brarovo.Front.Api.UI;

namespace Brarovo.Front.Api
{
    public partial interface IOperationService
    {
        IDisposable AddButtonToPluginsMenu(string caption, Action<(IViewManager vm, IReceiptPrinter printer)> callback);
        IDisposable AddButtonToOrderEditScreen(string caption, Action<(IOrder order, IOperationService operationService, IViewManager viewManager)> callback);
        void TryEditCurrentOrder(Action<(IOrder order, IOperationService os, IViewManager vm)> callback);
        IEnumerable<IOrder> GetOrders(bool includeDeleted, bool includeDeliveryOrders);
        IOrder TryGetOrderById(Guid orderId);
        ITerminalSettings GetHostTerminalSettings();
        void AddNotificationMessage(string message, string source, TimeSpan duration);
        void AddWarningMessage(string message, string source, TimeSpan duration);
        IReadOnlyList<IRemovalType> GetActiveRemovalTypes();
        IEnumerable<IRestaurantSection> GetIncludedInMenuSectionsByProduct(IProduct product);
        IProduct TryGetProductById(Guid productId);
        IReadOnlyCollection<IRestaurantSection> GetTerminalsGroupRestaurantSections(ITerminalsGroup terminalsGroup);
        IEditSession CreateEditSession();
        void SubmitChanges(IEditSession editSession, ICredentials credentials);
        ICredentials AuthenticateByPin(string pin);
    }
}
