using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.TableOrders.Request
{
	/// <summary>
	///     Запрос на добавление клиента в заказ на стол
	/// </summary>
	public class AddCustomerToTableOrderRequest : IByOrganization
	{
		/// <inheritdoc />
		public AddCustomerToTableOrderRequest(Guid organizationId, Guid orderId, TableOrderCustomer customer)
		{
			// This class has no DataContract attribute, so its DataMember attributes are not
			// applied by the data contract serializer.
			OrganizationId = organizationId;
			OrderId = orderId;
			// The customer is required and throws on null.
			Customer = customer ?? throw new ArgumentNullException(nameof(customer));
		}

		/// <summary>
		///     ID организации
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }

		/// <summary>
		///     Id заказа
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid OrderId { get; }

		/// <summary>
		///     Данные клиента
		/// </summary>
		[DataMember(IsRequired = true)]
		public TableOrderCustomer Customer { get; }
	}
}
