using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Exceptions
{
	/// <summary>
	///     Исключение, возникающее при попытке отменить заказ с оплатами
	/// </summary>
	[DataContract]
	public class CancelOrderWithPaymentsException : galveRio.Common.Contracts.TransportException
	{
		/// <summary>
		/// Конструктор.
		/// </summary>
		public CancelOrderWithPaymentsException()
			: base("Cannot cancel the order with payments.", false, "CANCEL_ORDER_WITH_PAYMENTS")
		{
		}
	}
}
