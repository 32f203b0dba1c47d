using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Exceptions
{
	/// <summary>
	/// The code string identifies this failure to the caller; the message is free text from the
	/// thrower.
	/// </summary>
	[DataContract]
	public class CancelOrderCommonException : galveRio.Common.Contracts.TransportException
	{
		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="message">The error message that explains the reason for the exception.</param>
		public CancelOrderCommonException(string message)
			: base(message, false, "CANCEL_ORDER_COMMON")
		{
		}
	}
}
