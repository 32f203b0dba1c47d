/*
 * Service contract with one operation that applies a stop-list update request.
 */
namespace galveRio.ProductsService.Contracts.Front.Services
{
	public interface IProductsService
	{
		void UpdateStopLists(StopListUpdateRequest source);
	}
}
