/*
 * Bundles an organization, a terminal group and order items so the items can be checked against
 * the stop list. The items reuse the OrderItem type from order creation, so they have the same
 * shape as items in an order.
 */
using System;
using System.Runtime.Serialization;

using galveRio.Common.Contracts.ModelFieldAttribute;
using galveRio.Common.Contracts.ModelFieldAttribute.Validation;
using galveRio.PublicApi.Contracts.Common;
using galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.StopLists
{
	/// <summary>
	/// Запрос на проверку наличия товаров в стоп-листе.
	/// </summary>
	[DataContract, IsApiModel]
	[PublicVisibility]
	[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class CheckStopListRequest : IByOrganization
	{
		/// <summary>
		/// .ctor.
		/// </summary>
		/// <param name="organizationId"><see cref="OrganizationId"/></param>
		/// <param name="terminalGroupId">Идентификатор группы терминалов.</param>
		/// <param name="items">Позиции для проверки.</param>
		public CheckStopListRequest(Guid organizationId, Guid terminalGroupId, OrderItem[] items)
		{
			OrganizationId = organizationId;
			TerminalGroupId = terminalGroupId;
			// Only items is null-checked, and a null array throws ArgumentNullException. The
			// parameter has no NotNull annotation, unlike the other stop-list requests. An empty
			// array is accepted, and its elements are not inspected.
			Items = items ?? throw new ArgumentNullException(nameof(items));
		}

		/// <summary>
		/// ОИДы организаций.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public Guid OrganizationId { get; }

		/// <summary>
		/// Required like OrganizationId. The Brief text is the only description this member
		/// carries.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required, Brief = "Terminal group id.")]
		public Guid TerminalGroupId { get; }

		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required, Brief = "checking products.")]
		public OrderItem[] Items { get; }
	}
}
