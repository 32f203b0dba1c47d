using System;
using galveRio.PublicApi.Contracts.Common;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request
{
	/// <summary>
	///     Запрос на получение заказов по идентификаторам
	/// </summary>
	[DataContract]
	public class OrdersByIdRequest : IByOrganization
	{
		/// <summary>
		/// Nothing is validated here: all identifier arrays may be null, and the constructor does
		/// not require at least one of them.
		/// </summary>
		public OrdersByIdRequest(
			Guid organizationId,
			Guid[] orderIds,
			string[] sourceKeys,
			Guid[] posOrderIds,
			string[] returnExternalDataKeys,
			bool returnLockedByUser)
		{
			OrganizationId = organizationId;
			OrderIds = orderIds;
			SourceKeys = sourceKeys;
			PosOrderIds = posOrderIds;
			ReturnExternalDataKeys = returnExternalDataKeys;
			// When true, the response also reports whether someone currently holds the order,
			// which is used before a full update.
			ReturnLockedByUser = returnLockedByUser;
		}

		/// <summary>
		///     Идентификатор организации, в которой выполняется операция
		///     <para>Обязательный параметр</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }

		/// <summary>
		///     Массив идентификаторов заказов
		///     <para>Не является обязательным для заполнения</para>
		///     <para>Максимальное значение - 50</para>
		/// </summary>
		[DataMember(IsRequired = false)]
		public Guid[] OrderIds { get; }

		/// <summary>
		///     Массив ключей заказов
		///     <remarks> Не является обязательным для заполнения</remarks>
		///     <remarks> Каждый ключ - уникальный идентификатор заказа, который передается сервером приложения, который владеет заказом для идентификации заказа в том случае, когда его ID неизвестен. Внешний ключ записывается в поле Key заказа. Пользователь может задать такой ключ при создании заказа.</remarks>
		///     <remarks> Максимальное значение - 50</remarks>
		/// </summary>
		[DataMember(IsRequired = false)]
		public string[] SourceKeys { get; }

		/// <summary>
		///     Массив идентификаторов заказов в POS
		///     <remarks>Не является обязательным для заполнения</remarks>
		///     <remarks>Максимальное значение - 50</remarks>
		/// </summary>
		[DataMember(IsRequired = false)]
		public Guid[] PosOrderIds { get; }

		/// <summary>
		///     Массив идентификаторов внешних данных для возврата
		///     <para>Не является обязательным для заполнения</para>
		/// </summary>
		[DataMember(IsRequired = false)]
		public string[] ReturnExternalDataKeys { get; }

		/// <summary>
		///     Возвращать также информацию о том, занят ли заказ кем-нибудь в данный момент (используется при выполнении
		///     полного обновления)
		/// </summary>
		[DataMember(IsRequired = false)]
		public bool ReturnLockedByUser { get; }
	}
}
