using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts.Attributes;
using galveRio.PublicApi.Contracts.Common;
using galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;
using galveRio.PublicApi.Contracts.Metrics;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.UpdateOrder
{
	/// <summary>
	///     Запрос на полное обновление заказа доставки
	/// </summary>
	[DataContract]
	public class FullOrderUpdateRequest : IByOrganization
	{
		/// <summary>
		/// Only order is required; add and delete may be null. The conditional requirements in the
		/// remarks, such as RemovalTypeId and EmployeeId when Delete is present, are not checked
		/// here.
		/// </summary>
		public FullOrderUpdateRequest(Guid organizationId,
			DeliveryOrder order, ChangeSet add, ChangeSet delete,
			Guid? removalTypeId, Guid? employeeId, bool setCommentToNull,
			CallCenterTelemetry telemetry)
		{
			OrganizationId = organizationId;
			// The order id for the update comes from inside Order, as this request has no separate
			// OrderId.
			Order = order ?? throw new ArgumentNullException(nameof(order));
			Add = add;
			Delete = delete;
			RemovalTypeId = removalTypeId;
			EmployeeId = employeeId;
			// A bool always serializes, so false is sent when not set; the remarks make it
			// required when a Comment is involved.
			SetCommentToNull = setCommentToNull;
			// Telemetry may be null and is hidden from the generated documentation.
			Telemetry = telemetry;
		}

		/// <summary>
		///     Идентификатор организации, в контексте которой идет работа
		///     <para>Обязательный параметр</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }

		/// <summary>
		///     Полная модель заказа
		///     <para>Обязательный параметр</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		public DeliveryOrder Order { get; }

		/// <summary>
		///     Сущности к добавлению/изменению в заказе
		/// </summary>
		[DataMember(IsRequired = false)]
		public ChangeSet Add { get; }

		/// <summary>
		///     Сущности к удалению/отмене в заказе
		/// </summary>
		[DataMember(IsRequired = false)]
		public ChangeSet Delete { get; }

		/// <summary>
		///     Идентификатор причины отмены блюд
		///     <para>Обязательное поле, если есть Delete</para>
		/// </summary>
		[DataMember(IsRequired = false)]
		public Guid? RemovalTypeId { get; }

		/// <summary>
		///     Зарегистрированный идентификатор сотрудника, который работает с заказом
		///     <para>Обязательное поле, если есть Delete</para>
		/// </summary>
		[DataMember(IsRequired = false)]
		public Guid? EmployeeId { get; }

		/// <summary>
		///     Нужно ли в существующем заказе комментарий изменить на null
		///     <para>Обязательное поле, если есть Comment</para>
		/// </summary>
		[DataMember(IsRequired = false)]
		public bool SetCommentToNull { get; }

		/// <summary>
		///     Telemetry
		/// </summary>
		[DataMember(IsRequired = false)] [HideFromDocumentation]
		public CallCenterTelemetry Telemetry { get; }
	}
}
