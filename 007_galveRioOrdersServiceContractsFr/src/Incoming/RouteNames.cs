/*
 * Five route strings for incoming order operations. Each is "Orders/" followed by the operation
 * name, such as "Orders/UpdateDeliveryStatus".
 */
namespace galveRio.OrdersService.Contracts.Front.Incoming
{
    public class RouteNames
    {
        public const string CreateOrder = "Orders/CreateOrder";

        public const string MobileSyncOrders = "Orders/MobileSyncOrders";

        public const string UpdateOrderProblem = "Orders/UpdateOrderProblem";
        
        public const string UpdateOrderPayments = "Orders/UpdateOrderPayments";
        
        public const string UpdateDeliveryStatus = "Orders/UpdateDeliveryStatus";
    }
}
