// Stand-in for the front program's plug-in API (not the real thing): the course an order item is served with.
namespace Brarovo.Front.Api.Data.Orders
{
    public partial class OrderItemCourse
    {
        private OrderItemCourse(int number)
        {
            Number = number;
        }

        public static OrderItemCourse DefaultForOrderItem { get; } = new OrderItemCourse(1);

        public int Number { get; }
    }
}
