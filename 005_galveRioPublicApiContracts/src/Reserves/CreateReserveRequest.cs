using System;
using System.ComponentModel.DataAnnotations;
using System.Net;
using System.Runtime.Serialization;

using galveRio.Common.Contracts;
using galveRio.Common.Contracts.ModelFieldAttribute;
using galveRio.Common.Contracts.ModelFieldAttribute.Validation;
using galveRio.PublicApi.Contracts.Common;
using galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;
using galveRio.PublicApi.Contracts.Orders.Common;
using galveRio.PublicApi.Contracts.Reserves.Request;

using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.Reserves
{
	/// <summary>
	/// Запрос на бронирование.
	/// </summary>
	[DataContract, IsApiModel]
	[PublicVisibility]
	[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class CreateReserveRequest : IByOrganization
	{
		/// <summary>
		/// One constant serves both the constructor check and the StringLength attribute on
		/// EventType, so changing it moves both limits together.
		/// </summary>
		private const int MaxEventTypeLength = 160;

		/// <summary>
		/// .ctor.
		/// </summary>
		/// <param name="organizationId"><see cref="OrganizationId"/></param>
		/// <param name="terminalGroupId">Идентификатор группы терминалов.</param>
		/// <param name="id"><see cref="ReserveId"/></param>
		/// <param name="externalNumber">Внешний номер бронирования.</param>
		/// <param name="order">Заказ блюд в бронирование.</param>
		/// <param name="customer">Клиент за бронирование.</param>
		/// <param name="phone"><see cref="Phone"/></param>
		/// <param name="guestsCount"><see cref="GuestsCount"/></param>
		/// <param name="comment"><see cref="Comment"/></param>
		/// <param name="durationInMinutes"><see cref="DurationInMinutes"/></param>
		/// <param name="shouldRemind"><see cref="ShouldRemind"/></param>
		/// <param name="tableIds"><see cref="TableIds"/></param>
		/// <param name="estimatedStartTime"><see cref="EstimatedStartTime"/></param>
		/// <param name="transportToFrontTimeout">Таймаут транспортировки к фронту в секундах.</param>
		/// <param name="guests"><see cref="Guests"/></param>
		/// <param name="eventType"><see cref="EventType"/></param>
		/// <param name="createReserveSettings"><inheritdoc cref="CreateOrderSettings"/><param name="createReserveSettings"/></param>
		public CreateReserveRequest(
			Guid organizationId, Guid terminalGroupId, Guid? id, [CanBeNull] string externalNumber, [CanBeNull] ReserveOrder order, [NotNull] RegularCustomer customer, [NotNull] string phone, int? guestsCount, [CanBeNull] string comment, long durationInMinutes,
			bool shouldRemind, [NotNull] Guid[] tableIds, DateTime estimatedStartTime, int? transportToFrontTimeout, [CanBeNull] GuestsInfo guests, [CanBeNull] string eventType, [CanBeNull] CreateOrderSettings createReserveSettings
		)
		{
			OrganizationId = organizationId;
			TerminalGroupId = terminalGroupId;
			Id = id;
			ExternalNumber = externalNumber;
			Order = order;
			// Customer, Phone and TableIds throw ArgumentNullException on null; an empty phone
			// string or an empty table array still passes.
			Customer = customer ?? throw new ArgumentNullException(nameof(customer));
			Phone = phone ?? throw new ArgumentNullException(nameof(phone));
			GuestsCount = guestsCount;
			Comment = comment;
			// DurationInMinutes is not range-checked, so zero or negative values are accepted.
			DurationInMinutes = durationInMinutes;
			ShouldRemind = shouldRemind;
			TableIds = tableIds ?? throw new ArgumentNullException(nameof(tableIds));
			EstimatedStartTime = estimatedStartTime;
			TransportToFrontTimeout = transportToFrontTimeout;
			Guests = guests;
			// A null eventType skips the check because the null-conditional length is null; a
			// 161-character value throws ApiException with 400 and INCORRECT_LENGTH, while exactly
			// 160 passes.
			EventType = eventType?.Length > MaxEventTypeLength ? throw new ApiException($"{nameof(EventType)} can't be longer than {MaxEventTypeLength} symbols.", Guid.Empty, HttpStatusCode.BadRequest, "INCORRECT_LENGTH") : eventType;
			// TransportToFrontTimeout and CreateReserveSettings are both kept; FrontTimeout below
			// settles which one counts.
			CreateReserveSettings = createReserveSettings;
		}

		/// <summary>
		/// ОИД организации.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public Guid OrganizationId { get; }

		/// <summary>
		/// <inheritdoc cref="CreateOrderRequest.TerminalGroupId"/>
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public Guid TerminalGroupId { get; }

		/// <summary>
		/// Идентификатор бронирования.
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public Guid? Id { get; set; }

		/// <summary>
		/// Внешний номер бронирования.
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		[AllowedFromVersion(8, 0, 6)]
		[StringLength(50)]
		public string ExternalNumber { get; }

		/// <summary>
		/// Заказ блюд в бронирование.
		/// </summary>
		/// <remarks>
		/// Если вы хотите создать заказ, используйте метод CreateWithPreorder.
		/// </remarks>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public ReserveOrder Order { get; }

		/// <summary>
		/// Клиент за бронирование.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public RegularCustomer Customer { get; }

		/// <summary>
		/// Номер телефона клиента.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public string Phone { get; set; }

		/// <summary>
		/// Количество гостей.
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		[Obsolete("Deprecated, use Guests.Count field instead of GuestsCount.")]
		public int? GuestsCount { get; }

		/// <summary>
		/// Коментарии.
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public string Comment { get; }

		/// <summary>
		/// Продолжительность бронирования в минутах.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public long DurationInMinutes { get; }

		/// <summary>
		/// Отправлять уведомление клиенту.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public bool ShouldRemind { get; }

		/// <summary>
		/// Столы к бронированию.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public Guid[] TableIds { get; }

		/// <summary>
		/// Предполагаемое время начала.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public DateTime EstimatedStartTime { get; }

		/// <summary>
		/// Таймаут транспортировки к фронту в секундах.
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		[Obsolete("Deprecated, use CreateReserveSettings.TransportToFrontTimeout field instead.")]
		public int? TransportToFrontTimeout { get; }

		/// <summary>
		/// Гости.
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public GuestsInfo Guests { get; }

		/// <summary>
		/// Тип мероприятия.
		/// </summary>
		[AllowedFromVersion(8, 5, 6)]
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		[StringLength(MaxEventTypeLength)]
		public string EventType { get; }
        /// <summary>
        /// Reservation settings; this timeout takes precedence over the obsolete top-level one.
        /// </summary>
        [DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
        public CreateOrderSettings CreateReserveSettings { get; }
		/// <summary>
		/// The timeout in the settings wins whenever it is non-null; otherwise the obsolete field
		/// is used. Example: settings 30 and field 60 give 30; settings null and field 60 give 60;
		/// both null give null.
		/// </summary>
		public int? FrontTimeout => CreateReserveSettings?.TransportToFrontTimeout ?? TransportToFrontTimeout;
	}
}
