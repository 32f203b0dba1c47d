/*
 * Holds constant route strings for four operations under the Orders prefix; because they are const
 * fields, their values are compiled into any code that references them.
 */
namespace galveRio.OrdersService.Contracts.Front.Outcoming
{
    public class RouteNames
    {
        public const string SaveOrder = "Orders/SaveOrder";
        public const string SetOrderDeleted = "Orders/SetOrderDeleted";
        public const string SetOrderError = "Orders/SetOrderError";
        public const string SendSms = "Orders/SendSms";
    }
}
