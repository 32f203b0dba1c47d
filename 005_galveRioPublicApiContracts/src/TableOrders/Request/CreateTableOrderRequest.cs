using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.TableOrders.Request
{
	/// <summary>
	///     Запрос создания заказа в ресторане
	/// </summary>
	[DataContract]
	public class CreateTableOrderRequest : IByOrganization
	{
		/// <summary>
		///     Создает экземпляр класса
		/// </summary>
		/// <param name="organizationId">ID организации</param>
		/// <param name="terminalGroupId">ID группы терминалов, которой был передан заказ</param>
		/// <param name="order">Заказ</param>
		/// <param name="createOrderSettings">Настройки заказа</param>
		public CreateTableOrderRequest(
			Guid organizationId,
			Guid terminalGroupId,
			TableOrder order,
			CreateTableOrderSettings createOrderSettings)
		{
			// Neither order nor settings is null-checked, so the request can be built with a null
			// order even though the endpoint needs one.
			OrganizationId = organizationId;
			TerminalGroupId = terminalGroupId;
			CreateOrderSettings = createOrderSettings;
			// The assignment order has no effect here; each property is set once.
			Order = order;
		}

		/// <summary>
		/// The organization the order is created in; it must be present in the payload.
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }

		/// <summary>
		///     ID группы терминалов, которой был передан заказ
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid TerminalGroupId { get; }

		/// <summary>
		///     Заказ
		/// </summary>
		[DataMember(IsRequired = false)]
		public TableOrder Order { get; }

		/// <summary>
		///     Настройки заказа
		/// </summary>
		[DataMember(IsRequired = false)]
		public CreateTableOrderSettings CreateOrderSettings { get; }
	}
}
