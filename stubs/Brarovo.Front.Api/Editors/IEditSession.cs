// Stand-in for the front program's plug-in API (not the real thing): a set of order changes, applied together by IOperationService.SubmitChanges.
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Editors.Stubs;
using System.Collections.Generic;

namespace Brarovo.Front.Api.Editors
{
    public partial interface IEditSession
    {
        bool HasChanges { get; }
        void ChangeOrderCookingItemAmount(decimal amount, IOrderProductItem orderItem, IOrder order);
        void ChangeOrderCookingItemAmount(decimal amount, INewOrderProductItemStub orderItem, IOrder order);
        void DeleteOrderItem(IOrder order, IOrderProductItem orderItem);
        void DeletePrintedOrderItems(string comment, WriteoffOptions writeoffOptions, IOrder order, IEnumerable<IOrderProductItem> orderItems);
        INewOrderProductItemStub AddOrderProductItem(decimal amount, IProduct product, IOrder order, IOrderGuestItem guest, IProductSize productSize, OrderItemCourse course);
    }
}
