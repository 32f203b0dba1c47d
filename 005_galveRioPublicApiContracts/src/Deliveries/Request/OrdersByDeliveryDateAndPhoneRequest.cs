using System;
using System.Net;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Deliveries.Request
{
	/// <summary>
	///     Запрос на получение заказов доставки по телефону
	/// </summary>
	[DataContract]
	public class OrdersByDeliveryDateAndPhoneRequest : IByMultipleOrganizations
	{
		/// <summary>
		/// Unlike the filter request, every parameter has to be passed explicitly, and none of the
		/// dates or revisions is validated or defaulted here.
		/// </summary>
		public OrdersByDeliveryDateAndPhoneRequest(
			string phone,
			DateTime? deliveryDateFrom,
			DateTime? deliveryDateTo,
			Guid[] organizationIds,
			long? startRevision,
			string[] sourceKeys,
			int? rowsCount)
		{
			Phone = phone;
			DeliveryDateFrom = deliveryDateFrom;
			DeliveryDateTo = deliveryDateTo;
			// organizationIds is the only argument rejected when null; phone may be null even
			// though its member is marked IsRequired.
			OrganizationIds = organizationIds ?? throw new ArgumentNullException(nameof(organizationIds));
			StartRevision = startRevision;
			SourceKeys = sourceKeys;

			// The null test is redundant with the lifted comparison but keeps intent explicit:
			// only values above 200 throw.
			if (rowsCount != null && rowsCount > 200)
			{
				throw new ApiException($"{nameof(rowsCount)} must be less than or equal to {200}.",
					Guid.Empty, HttpStatusCode.BadRequest);
			}

			// Null stays null here; the 30-row default named in the remarks is not applied by this
			// constructor.
			RowsCount = rowsCount;
		}

		/// <summary>
		///     Телефон
		/// </summary>
		[DataMember(IsRequired = true)]
		public string Phone { get; }

		/// <summary>
		///     Дата начала периода доставки
		/// </summary>
		[DataMember(IsRequired = false)]
		public DateTime? DeliveryDateFrom { get; }

		/// <summary>
		///     Дата окончания периода доставки
		/// </summary>
		[DataMember(IsRequired = false)]
		public DateTime? DeliveryDateTo { get; }

		/// <summary>
		///     Идентификаторы организаций в которых выполняется операция
		///     <remarks> Обязательный параметр</remarks>
		///     <remarks> Максимальное значение - 20</remarks>
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid[] OrganizationIds { get; }

		/// <summary>
		///     Начальная ревизия
		///     <remarks> Выборка будет начинаться с указанной ревизии</remarks>
		///     <remarks> Минимальное значение - 0</remarks>
		/// </summary>
		[DataMember(IsRequired = false)]
		public long? StartRevision { get; }

		/// <summary>
		///     Массив ключей заказов
		///     <remarks> Каждый ключ - уникальный идентификатор заказа, который передается сервером приложения, который владеет заказом для идентификации заказа в том случае, когда его ID неизвестен. Внешний ключ записывается в поле Key заказа. Пользователь может задать такой ключ при создании заказа.</remarks>
		/// </summary>
		[DataMember(IsRequired = false)]
		public string[] SourceKeys { get; }

		/// <summary>
		///     Количество строк, которое попадет в результат выполнения запроса
		///     <remarks> Если не указано, то выводится 30 строк</remarks>
		/// </summary>
		[DataMember(IsRequired = false)]
		public int? RowsCount { get; }
	}
}
