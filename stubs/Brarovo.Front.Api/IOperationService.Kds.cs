// Stand-in for the front program's plug-in API (not the real thing): the operations the KDS balancer plug-in calls.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Kitchen;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Print;

namespace Brarovo.Front.Api
{
    public partial interface IOperationService
    {
        IEnumerable<IPointOfSale> GetHostTerminalPointsOfSale();
        /// <summary>Offers an operation that programs outside the front (e.g. kitchen screens) call by service and operation name.</summary>
        void RegisterExternalOperation<TRequest, TResponse>(string serviceName, string operationName, Func<(TRequest, string, int, Guid), TResponse> handler,
            SerializationBinder binder, ISurrogateSelector surrogateSelector);
        IReadOnlyList<IKitchenOrder> GetKitchenOrders();
        /// <summary>With withExternalData, each kitchen order's ExternalData is filled; otherwise it is null.</summary>
        IReadOnlyList<IKitchenOrder> GetKitchenOrders(bool withExternalData);
        /// <summary>Throws when there is no such kitchen order. ExternalData is null.</summary>
        IKitchenOrder GetKitchenOrderById(Guid id);
        IKitchenOrder TryGetKitchenOrderById(Guid id);
        IKitchenOrder TryGetKitchenOrderByBaseOrder(IOrder order);
        string TryGetKitchenOrderExternalDataByKey(IKitchenOrder kitchenOrder, string key);
        void AddOrUpdateKitchenOrderExternalData(IKitchenOrder kitchenOrder, string key, string value, bool isPublic);
        void ChangeKitchenOrderItemsProcessingStatus(IKitchenOrder kitchenOrder, IEnumerable<IKitchenOrderCookingItem> items,
            IEnumerable<IKitchenOrderModifierItem> modifiers, KitchenOrderItemProcessingStatus status);
        IEnumerable<IProductTagGroup> GetProductTagGroups();
        /// <summary>Throws when there is no such section.</summary>
        IRestaurantSection GetRestaurantSectionById(Guid id);
        /// <summary>The printer for the dishes of the section, or null.</summary>
        IPrinterRef TryGetDishPrinter(IRestaurantSection section);
        void Print(IPrinterRef printer, Document document);
    }
}
