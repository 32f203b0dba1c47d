/*
 * Shared numeric limits and defaults for order methods and payloads.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Common
{
	public static class OrdersConstants
	{
		/// <summary>
		/// Row cap for get-orders methods; the default row count below is 30, well inside it.
		/// </summary>
		public const int MaxRowsCountInGetOrdersMethods = 200;
		public const int DefaultRowsCountInGetOrdersMethods = 30;
		
		/// <summary>
		/// Время готовки по умолчанию. 5 минут
		/// </summary>
		public const int DefaultCookingTimeout = 300;
		public const int MaxExternalDataLength = 32000;
		public const int MaxCardPaymentCustomDataLength = 5000;
	}
}
