/*
 * String tags for order item kinds, "Product" and "Compound" (built with nameof). The tags are
 * read under the "type" key.
 */
namespace galveRio.OrdersService.Contracts.Front.Common
{
    public static class OrderItemType
    {
        public const string Product = nameof(Product);

        public const string Compound = nameof(Compound);

        public static class Property
        {
            public const string Name = "type";
        }
    }
}
