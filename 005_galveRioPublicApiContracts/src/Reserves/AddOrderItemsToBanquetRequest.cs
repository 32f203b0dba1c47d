using System;
using System.Runtime.Serialization;

using galveRio.Common.Contracts.ModelFieldAttribute;
using galveRio.Common.Contracts.ModelFieldAttribute.Validation;
using galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;
using galveRio.PublicApi.Contracts.Orders.Common;

using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.Reserves
{
	/// <summary>
	/// Запрос на добавление позиций в заказ банкета.
	/// </summary>
	[DataContract, IsApiModel]
	[PublicVisibility]
	[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class AddOrderItemsToBanquetRequest : AddOrderItemsBaseRequest
	{
		/// <summary>
		/// .ctor.
		/// </summary>
		/// <param name="organizationId"><see cref="IByOrganization.OrganizationId"/></param>
		/// <param name="reserveId">Идентификатор банкета.</param>
		/// <param name="items">Позиции для схемы набора.</param>
		/// <param name="combos">Сочетания для добавления.</param>
		public AddOrderItemsToBanquetRequest(Guid organizationId, Guid reserveId, [NotNull, ItemNotNull] OrderItem[] items, [NotNull, ItemNotNull] Combo[] combos) : base(organizationId, items, combos)
		{
			// Null and empty checks for items and combos are left to the base class; only
			// ReserveId is added here, and it is not checked.
			ReserveId = reserveId;
		}

		/// <summary>
		/// Выездной банкет.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public Guid ReserveId { get; }
	}
}
