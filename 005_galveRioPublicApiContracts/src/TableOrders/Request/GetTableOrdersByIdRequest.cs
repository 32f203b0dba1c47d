using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.TableOrders.Request
{
	/// <summary>
	///     Запрос информации о одном заказе
	/// </summary>
	[DataContract]
	public class GetTableOrdersByIdRequest : IByMultipleOrganizations
	{
		/// <summary>
		///     Создает экземпляр класса
		/// </summary>
		/// <param name="sourceKeys">Ключи источников заказов</param>
		/// <param name="organizationIds">ID организации, куда был отправлен заказ</param>
		/// <param name="orderIds">Внутренние ID заказа в braratro, полученные при создании</param>
		/// <param name="posOrderIds">External IDs заказа, переданные при создании</param>
		/// <param name="returnExternalDataKeys">Ключи transport данных для возврата в ответе</param>
		public GetTableOrdersByIdRequest(
			string[] sourceKeys,
			Guid[] organizationIds,
			Guid[] orderIds,
			Guid[] posOrderIds,
			string[] returnExternalDataKeys)
		{
			// Only the organization array throws on null. The order, POS-order and source-key
			// filters may all be null.
			SourceKeys = sourceKeys;
			// Organizations must be given even when filtering by order IDs, so that each lookup is
			// limited to them.
			OrganizationIds = organizationIds ?? throw new ArgumentNullException(nameof(organizationIds));
			OrderIds = orderIds;
			PosOrderIds = posOrderIds;
			// Null means no transport data is returned.
			ReturnExternalDataKeys = returnExternalDataKeys;
		}

		/// <summary>
		///     Ключи источников заказов
		/// </summary>
		[DataMember(IsRequired = false)]
		public string[] SourceKeys { get; }

		/// <summary>
		///     ID организации, куда был отправлен заказ
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid[] OrganizationIds { get; }

		/// <summary>
		///     Внутренние ID заказа в braratro, полученные при создании
		/// </summary>
		[DataMember(IsRequired = false)]
		public Guid[] OrderIds { get; }

		/// <summary>
		///     External IDs заказа, переданные при создании
		/// </summary>
		[DataMember(IsRequired = false)]
		public Guid[] PosOrderIds { get; }

		/// <summary>
		///     Ключи transport данных для возврата в ответе
		/// </summary>
		[DataMember(IsRequired = false)]
		public string[] ReturnExternalDataKeys { get; }
	}
}
