using System;
using galveRio.PublicApi.Contracts.Common;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.UpdateOrder
{
	/// <summary>
	///     Запрос на изменение оператора заказа
	/// </summary>
	[DataContract]
	public class ChangeDeliveryOperatorRequest : IByOrganization
	{
		/// <summary>
		/// All three ids are passed through unchecked.
		/// </summary>
		public ChangeDeliveryOperatorRequest(Guid organizationId, Guid orderId, Guid operatorId)
		{
			OrganizationId = organizationId;
			OrderId = orderId;
			OperatorId = operatorId;
		}

		/// <summary>
		///     Идентификатор организации, в контексте которой идет работа
		///     <para>Обязательный параметр</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }

		/// <summary>
		///     Идентификатор заказа номенклатурного
		///     <para>Обязательный параметр</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid OrderId { get; }

		/// <summary>
		///     Идентификатор нового оператора заказа
		///     <para>Обязательный параметр</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid OperatorId { get; }
	}
}
