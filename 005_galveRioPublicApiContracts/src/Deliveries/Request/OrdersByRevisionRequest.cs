using System;
using galveRio.PublicApi.Contracts.Common;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request
{
	/// <summary>
	///     Запрос на получение заказов Доставки с ревизиями
	/// </summary>
	[DataContract]
	public class OrdersByRevisionRequest : IByMultipleOrganizations
	{
		/// <summary>
		/// startRevision is a required long, so 0 is sent explicitly when the caller passes it; the
		/// value is not range-checked.
		/// </summary>
		public OrdersByRevisionRequest(long startRevision, Guid[] organizationIds, string[] sourceKeys)
		{
			StartRevision = startRevision;
			// organizationIds must be non-null; sourceKeys may be null.
			OrganizationIds = organizationIds ?? throw new ArgumentNullException(nameof(organizationIds));
			SourceKeys = sourceKeys;
		}

		/// <summary>
		///     Начальная ревизия
		/// </summary>
		[DataMember(IsRequired = true)]
		public long StartRevision { get; }

		/// <summary>
		///     Идентификаторы организаций в которых выполняется операция
		///     <para>Обязательный параметр</para>
		///     <para>Максимальное значение - 20</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid[] OrganizationIds { get; }

		/// <summary>
		///     Массив ключей заказов
		///     <remarks> Каждый ключ - уникальный идентификатор заказа, который передается сервером приложения, который владеет заказом для идентификации заказа в том случае, когда его ID неизвестен. Внешний ключ записывается в поле Key заказа. Пользователь может задать такой ключ при создании заказа.</remarks>
		/// </summary>
		[DataMember(IsRequired = false)]
		public string[] SourceKeys { get; }
	}
}
