using System;
using galveRio.PublicApi.Contracts.Common;
using galveRio.PublicApi.Contracts.Deliveries.Common;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request
{
	/// <summary>
	///     Запрос на получение заказов Доставки по статусам
	/// </summary>
	[DataContract]
	public class OrdersByDeliveryDateAndStatusRequest : IByMultipleOrganizations
	{
		/// <summary>
		/// deliveryDateFrom is a non-nullable DateTime, so it is always sent, and a
		/// default(DateTime) value is sent as is. The order of From and To is not checked.
		/// </summary>
		public OrdersByDeliveryDateAndStatusRequest(Guid[] organizationIds, DateTime deliveryDateFrom,
			DateTime? deliveryDateTo, DeliveryStatus[] statuses, string[] sourceKeys, Guid[] courierIds)
		{
			// Only organizationIds is checked for null; statuses, source keys and courier ids may
			// each be null, meaning no restriction.
			OrganizationIds = organizationIds ?? throw new ArgumentNullException(nameof(organizationIds));
			DeliveryDateFrom = deliveryDateFrom;
			DeliveryDateTo = deliveryDateTo;
			Statuses = statuses;
			SourceKeys = sourceKeys;
			CourierIds = courierIds;
		}

		/// <summary>
		///     Идентификаторы организаций в которых выполняется операция
		///     <para>Обязательный параметр</para>
		///     <para>Максимальное значение - 20</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid[] OrganizationIds { get; }

		/// <summary>
		///     Начало периода доставки
		/// </summary>
		[DataMember(IsRequired = true)]
		public DateTime DeliveryDateFrom { get; }

		/// <summary>
		///     Конец периода доставки
		/// </summary>
		[DataMember(IsRequired = false)]
		public DateTime? DeliveryDateTo { get; }

		/// <summary>
		///     Статусы доставки заказов
		///     <para>Если не указано, то поиск происходит по всем статусам</para>
		///     <para>Максимальное значение - 30</para>
		/// </summary>
		[DataMember(IsRequired = false)]
		public DeliveryStatus[] Statuses { get; }

		/// <summary>
		///     Массив ключей заказов
		///     <remarks> Каждый ключ - уникальный идентификатор заказа, который передается сервером приложения, который владеет заказом для идентификации заказа в том случае, когда его ID неизвестен. Внешний ключ записывается в поле Key заказа. Пользователь может задать такой ключ при создании заказа.</remarks>
		/// </summary>
		[DataMember(IsRequired = false)]
		public string[] SourceKeys { get; }

		/// <summary>
		///     Массив идентификаторов курьеров
		///     <para>Если не указано, то нет ограниченния по курьерам</para>
		/// </summary>
		[DataMember(IsRequired = false)]
		public Guid[] CourierIds { get; }
	}
}
