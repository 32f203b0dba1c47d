using System;
using System.Runtime.Serialization;

using galveRio.Common.Contracts.ModelFieldAttribute;
using galveRio.Common.Contracts.ModelFieldAttribute.Validation;
using galveRio.PublicApi.Contracts.Common;

using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.TableOrders.Request
{
	/// <summary>
	/// Запрос на формирование сессии по столу на основании заказов в POS.
	/// </summary>
	[IsApiModel]
	[PublicVisibility]
	[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class InitTableOrderByPosOrderRequest : IByOrganization
	{
		/// <summary>
		/// .ctor.
		/// </summary>
		/// <param name="organizationId"><see cref="IByOrganization.OrganizationId"/></param>
		/// <param name="terminalGroupId">Идентификатор группы терминалов.</param>
		/// <param name="posOrderIds">Идентификаторы заказов в POS.</param>
		public InitTableOrderByPosOrderRequest(Guid organizationId, Guid terminalGroupId, [NotNull] Guid[] posOrderIds)
		{
			// OrganizationId and TerminalGroupId are value Guids and are never checked, so an
			// empty Guid passes the constructor.
			OrganizationId = organizationId;
			TerminalGroupId = terminalGroupId;
			// Only null is rejected; an empty PosOrderIds array is accepted and passed on as is.
			PosOrderIds = posOrderIds ?? throw new ArgumentNullException(nameof(posOrderIds));
		}

		/// <summary>
		/// <inheritdoc cref="IByOrganization.OrganizationId"/>
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public Guid OrganizationId { get; }

		/// <summary>
		/// Идентификатор группы терминалов, с которой произошло формирование сессии.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public Guid TerminalGroupId { get; }

		/// <summary>
		/// Идентификаторы заказов в POS.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required, Brief = "Ids of orders in POS.")]
		public Guid[] PosOrderIds { get; }
	}
}
