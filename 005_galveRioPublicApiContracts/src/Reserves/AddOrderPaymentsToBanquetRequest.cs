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
	/// Запрос на добавление оплат в заказ банкета.
	/// </summary>
	[DataContract, IsApiModel]
	[PublicVisibility]
	[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class AddOrderPaymentsToBanquetRequest : AddOrderPaymentsBaseRequest
	{
		/// <summary>
		/// .ctor.
		/// </summary>
		/// <param name="organizationId"><see cref="IByOrganization.OrganizationId"/></param>
		/// <param name="reserveId">Идентификатор банкета.</param>
		/// <param name="payments">Оплаты, которые требуется добавить.</param>
		public AddOrderPaymentsToBanquetRequest(Guid organizationId, Guid reserveId, [NotNull, ItemNotNull] Payment[] payments) : base(organizationId, payments)
		{
			// Payments are passed to the base class; ReserveId is stored as given with no check
			// for an empty Guid.
			ReserveId = reserveId;
		}

		/// <summary>
		/// Унифицированный идентификатор выездного банкета.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public Guid ReserveId { get; }
	}
}
