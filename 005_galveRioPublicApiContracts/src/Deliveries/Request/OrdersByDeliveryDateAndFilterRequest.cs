using System;
using galveRio.Common.Contracts;
using System.Net;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using galveRio.PublicApi.Contracts.Common;
using galveRio.PublicApi.Contracts.Deliveries.Common;
using galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;
using OrderServiceType = galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder.OrderServiceType;

namespace galveRio.PublicApi.Contracts.Deliveries.Request
{
	/// <summary>
	///     Запрос на поиск заказов по фильтру
	/// </summary>
	[DataContract]
	public class OrdersByDeliveryDateAndFilterRequest : IByMultipleOrganizations
	{
		/// <summary>
		/// Builds a filtered order search. Only organizationIds is required; every omitted option
		/// keeps null or takes the default set below, so a call with just organizationIds is valid.
		/// </summary>
		public OrdersByDeliveryDateAndFilterRequest(
			Guid[] organizationIds,
			Guid[] terminalGroupIds = null,
			DateTime? deliveryDateFrom = null,
			DateTime? deliveryDateTo = null,
			DeliveryStatus[] statuses = null,
			bool? hasProblem = null,
			OrderServiceType? orderServiceType = null,
			[CanBeNull] string searchText = null,
			int? timeToCookingErrorTimeout = null,
			int? cookingTimeout = null,
			OrderSortProperty? sortProperty = null,
			SortDirection? sortDirection = null,
			int? rowsCount = null,
			string[] sourceKeys = null,
			Guid[] orderIds = null,
			Guid[] posOrderIds = null)
		{
			// The range is checked only when both ends are given; a single bound passes through
			// unchecked as null on the other side.
			if (deliveryDateFrom != null && deliveryDateTo != null)
			{
				// Equal bounds are rejected too, so a zero-length period such as From = To = 10:00
				// throws rather than returning nothing.
				if (deliveryDateFrom >= deliveryDateTo)
				{
					// Thrown as ApiException with BadRequest so the caller gets a client error
					// rather than an unhandled argument failure.
					throw new ApiException($"{nameof(deliveryDateFrom)} must be less than {nameof(deliveryDateTo)}.",
						Guid.Empty, HttpStatusCode.BadRequest);
				}
			}

			// Only the upper limit is enforced here: 200 passes and 201 throws. Zero and negative
			// values are not rejected, and null skips the check because a lifted comparison with
			// null is false.
			if (rowsCount > 200)
			{
				throw new ApiException($"{nameof(rowsCount)} must be less than or equal to {200}.",
					Guid.Empty, HttpStatusCode.BadRequest);
			}

			// The date and row checks above run first, so a bad range is reported even when
			// organizationIds is also null.
			OrganizationIds = organizationIds ?? throw new ArgumentNullException(nameof(organizationIds));
			TerminalGroupIds = terminalGroupIds;
			DeliveryDateFrom = deliveryDateFrom;
			DeliveryDateTo = deliveryDateTo;
			Statuses = statuses;
			HasProblem = hasProblem;
			OrderServiceType = orderServiceType;
			SearchText = searchText;
			// Null falls back to 300 seconds, the five minutes named in the property remarks; any
			// other value, zero or negative included, is kept as passed.
			TimeToCookingErrorTimeout = timeToCookingErrorTimeout ?? 300;
			CookingTimeout = cookingTimeout ?? 300;
			// Defaults make SortProperty, SortDirection and RowsCount non-nullable, so the
			// serialized request always carries Number, Ascending and 30 when these are omitted.
			SortProperty = sortProperty ?? OrderSortProperty.Number;
			SortDirection = sortDirection ?? SortDirection.Ascending;
			// RowsCount becomes 30 only when null; an explicit value up to 200 is kept as is.
			RowsCount = rowsCount ?? 30;
			SourceKeys = sourceKeys;
			OrderIds = orderIds;
			PosOrderIds = posOrderIds;
		}

		/// <summary>
		///     Идентификаторы организаций
		///     <remarks>
		///         Обязательный параметр
		///         Для больших объемов данных рекомендуется делать запрос по одной организации или
		///         по одной терминальной группе, а не сразу по всем организациям и терминальным группам
		///         Максимальное значение - 20
		///     </remarks>
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid[] OrganizationIds { get; }

		/// <summary>
		///     Идентификаторы терминальных групп
		///     <remarks>
		///         Если не указан, то идет поиск по всем точкам продаж всех переданных организаций
		///         Максимальное значение - 10000000
		///     </remarks>
		/// </summary>
		[DataMember(IsRequired = false)]
		public Guid[] TerminalGroupIds { get; set; }

		/// <summary>
		///     Дата начала периода доставки
		///     <remarks>
		///         Если не передан, то поиск осуществляется с 90 календарных дней назад от текущей даты
		///     </remarks>
		/// </summary>
		[DataMember(IsRequired = false)]
		public DateTime? DeliveryDateFrom { get; }

		/// <summary>
		///     Дата окончания периода доставки
		///     <remarks>
		///         Если не передано, то поиск осуществляется до 90 календарных дней вперед от текущей даты
		///     </remarks>
		/// </summary>
		[DataMember(IsRequired = false)]
		public DateTime? DeliveryDateTo { get; }

		/// <summary>
		///     Статусы доставки заказов
		///     <remarks>Если не указано, то поиск происходит по всем статусам</remarks>
		/// </summary>
		[DataMember(IsRequired = false)]
		public DeliveryStatus[] Statuses { get; }

		/// <summary>
		///     Есть ли проблемы с заказом
		///     <remarks>Обязательное поле, если передали статус Problem в фильтре Statuses</remarks>
		/// </summary>
		[DataMember(IsRequired = false)]
		public bool? HasProblem { get; }

		/// <summary>
		///     Тип заказа
		///     <remarks>Если не указано, то поиск происходит по всем типам</remarks>
		/// </summary>
		[DataMember(IsRequired = false)]
		public OrderServiceType? OrderServiceType { get; }

		/// <summary>
		///     Текст для поиска
		///     <remarks>
		///         Если не указано, то не используется для поиска
		///         Рекомендуемая минимальная длинна строки - 3
		///         Если задана - поиск происходит по полям во всех языках
		///     </remarks>
		/// </summary>
		[DataMember(IsRequired = false)]
		public string SearchText { get; }

		/// <summary>
		///     Таймаут для выставления ошибки по просроченному заказу в секундах
		///     <remarks>
		///         Если не указано, то принимается значение по умолчанию 5 минут (300).
		///         Рекомендуемое значение - 5
		///         На это поле не тснтроллируются минимальное/максимальное значение
		///     </remarks>
		/// </summary>
		[DataMember(IsRequired = false)]
		public int TimeToCookingErrorTimeout { get; }

		/// <summary>
		///     Таймаут для выставления ошибки по просроченному приготовлению
		///     <remarks>
		///         Если не указано, то принимается значение по умолчанию 5 минут (300).
		///         Рекомендуемое значение - 5
		///         На это поле не тснтроллируются минимальное/максимальное значение
		///     </remarks>
		/// </summary>
		[DataMember(IsRequired = false)]
		public int CookingTimeout { get; }

		/// <summary>
		///     Поле для сортировки заказов
		///     <remarks>Если не указано, то по умолчанию Number</remarks>
		/// </summary>
		[DataMember(IsRequired = false)]
		public OrderSortProperty SortProperty { get; }

		/// <summary>
		///     Направление сортировки
		///     <remarks>Если не указано, то применяется Ascending</remarks>
		/// </summary>
		[DataMember(IsRequired = false)]
		public SortDirection SortDirection { get; }

		/// <summary>
		///     Количество строк, которое попадет в результат выполнения запроса
		///     <remarks>Если не указано, то выводится 30 строк</remarks>
		/// </summary>
		[DataMember(IsRequired = false)]
		public int RowsCount { get; }

		/// <summary>
		///     Массив ключей заказов
		///     <remarks>
		///         Не является обязательным для заполнения
		///         Каждый ключ - уникальный идентификатор заказа, который передается сервером приложения, который владеет заказом
		///         для идентификации заказа в том случае, когда его ID неизвестен. Внешний ключ записывается в поле
		///         Key заказа. Пользователь может задать такой ключ при создании заказа.
		///     </remarks>
		/// </summary>
		[DataMember(IsRequired = false)]
		public string[] SourceKeys { get; }

		/// <summary>
		///     Массив идентификаторов заказов
		///     <remarks>
		///         Не является обязательным для заполнения
		///         Максимальное значение - 20
		///     </remarks>
		/// </summary>
		[DataMember(IsRequired = false)]
		public Guid[] OrderIds { get; }

		/// <summary>
		///     Массив идентификаторов заказов в POS
		///     <remarks>
		///         Не является обязательным для заполнения
		///         Максимальное значение - 50
		///     </remarks>
		/// </summary>
		[DataMember(IsRequired = false)]
		public Guid[] PosOrderIds { get; }
	}
}
