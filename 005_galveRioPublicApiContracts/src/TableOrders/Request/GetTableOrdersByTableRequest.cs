using System;
using System.Runtime.Serialization;

using galveRio.Common.Contracts;
using galveRio.Common.Contracts.ModelFieldAttribute;
using galveRio.Common.Contracts.ModelFieldAttribute.Validation;
using galveRio.PublicApi.Contracts.Common;
using galveRio.PublicApi.Contracts.Orders.Common;

using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.TableOrders.Request
{
	/// <summary>
	/// Запрос на получение заказов в настольных сессиях по столу.
	/// </summary>
	[DataContract, IsApiModel]
	[PublicVisibility]
	[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class GetTableOrdersByTableRequest : IByMultipleOrganizations
	{
		/// <summary>
		/// .ctor.
		/// </summary>
		/// <param name="sourceKeys">Ключи внешних источников. Одно из полей <see cref="SourceKeys"/> и <see cref="OrganizationIds"/> должно быть заполнено.</param>
		/// <param name="organizationIds">Идентификаторы организаций. Одно из полей <see cref="SourceKeys"/> и <see cref="OrganizationIds"/> должно быть заполнено.</param>
		/// <param name="tableIds">Идентификаторы столов.</param>
		/// <param name="statuses">Статусы заказов. Заказы будут отфильтрованы по этим статусам.</param>
		/// <param name="dateFrom">Дата, начиная с которой будут возвращены заказы. Если не указана, будут возвращены заказы за любой период, если <paramref name="dateTo"/> указана.</param>
		/// <param name="dateTo">Дата, по которую будут возвращены заказы. Если ее не указать, будут возвращены все заказы, начиная с <paramref name="dateFrom"/>.</param>
		public GetTableOrdersByTableRequest([CanBeNull] string[] sourceKeys, [NotNull] Guid[] organizationIds, [NotNull] Guid[] tableIds, [CanBeNull] OrderStatus[] statuses, DateTime? dateFrom, DateTime? dateTo)
		{
			// SourceKeys may stay null here; the constructor enforces no rule that one of
			// SourceKeys and OrganizationIds is filled, so that choice is checked elsewhere or not
			// at all.
			SourceKeys = sourceKeys;
			// OrganizationIds and TableIds throw on null, so a request always carries both arrays,
			// though either may be empty.
			OrganizationIds = organizationIds ?? throw new ArgumentNullException(nameof(organizationIds));
			TableIds = tableIds ?? throw new ArgumentNullException(nameof(tableIds));
			// A null Statuses array means no status filter; an empty array is kept as given and is
			// not turned into null.
			Statuses = statuses;
			// Both dates are nullable and no order between them is checked, so a DateFrom later
			// than DateTo is accepted here.
			DateFrom = dateFrom;
			DateTo = dateTo;
		}

		/// <summary>
		/// <inheritdoc cref="IByMultipleOrganizations.SourceKeys"/>
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public string[] SourceKeys { get; }

		/// <summary>
		/// <inheritdoc cref="IByMultipleOrganizations.OrganizationIds"/>
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Optional)]
		public Guid[] OrganizationIds { get; }

		/// <summary>
		/// Идентификаторы столов.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public Guid[] TableIds { get; }

		/// <summary>
		/// Статусы заказов. Заказы будут отфильтрованы по этим статусам.
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public OrderStatus[] Statuses { get; }

		/// <summary>
		/// Дата, начиная с которой будут возвращены заказы. Если не указана, будут возвращены заказы за любой период, если если <see cref="DateTo"/> указана.
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public DateTime? DateFrom { get; }

		/// <summary>
		/// Дата, по которую будут возвращены заказы. Если ее не указать, будут возвращены все заказы, начиная с <see cref="DateFrom"/>.
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public DateTime? DateTo { get; }
	}
}
