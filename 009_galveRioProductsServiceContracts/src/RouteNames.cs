/*
 * Route strings for the three stop-list operations, each under the Products/ prefix, one per add,
 * remove and clear request.
 */
namespace galveRio.ProductsService.Contracts.Front
{
    public class RouteNames
    {
        public const string AddProductsToStopList = "Products/AddProductsToStopList";

        public const string RemoveProductsFromStopList = "Products/RemoveProductsFromStopList";

        public const string ClearStopList = "Products/ClearStopList";
    }
}
