/*
 * Outgoing calls to save an order, save an order error or delete an order. Each call takes a
 * request and a correlation Guid.
 */
using System;

namespace galveRio.OrdersService.Contracts.Front.Outcoming
{
    public interface IOrdersService
    {
        void SaveOrder(OrderRequest request, Guid correlationId);

        void SaveOrderError(OrderErrorRequest request, Guid correlationId);

        void DeleteOrder(DeleteOrderRequest request, Guid correlationId);
    }
}
