using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.UpdateOrder
{
	/// <summary>
	///     Запрос на изменение типа доставки заказа на В зале
	/// </summary>
	[DataContract]
	public class ChangeServiceTypeDeliveryByClient : ChangeServiceTypeRequest
	{
		/// <summary>
		/// Adds no members; the subtype itself selects the service type through the newServiceType
		/// discriminator on the base class.
		/// </summary>
		public ChangeServiceTypeDeliveryByClient(Guid organizationId, Guid orderId)
			: base(organizationId, orderId)
		{
		}
	}
}
