using System;
using System.Runtime.Serialization;

using galveRio.Common.Contracts.ModelFieldAttribute;
using galveRio.Common.Contracts.ModelFieldAttribute.Validation;
using galveRio.PublicApi.Contracts.Common;

using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.TableOrders.Request
{
	/// <summary>
	/// Запрос на формирование сессии по столу на основе первого заказа в указанных столах.
	/// </summary>
	[IsApiModel]
	[PublicVisibility]
	[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class InitTableOrderRequest : IByOrganization
	{
		/// <summary>
		/// .ctor.
		/// </summary>
		/// <param name="organizationId"><see cref="IByOrganization.OrganizationId"/></param>
		/// <param name="terminalGroupId">Идентификатор группы терминалов.</param>
		/// <param name="tableIds">Идентификаторы столов.</param>
		public InitTableOrderRequest(Guid organizationId, Guid terminalGroupId, [NotNull] Guid[] tableIds)
		{
			// Both Guids are stored unchecked, so Guid.Empty passes construction despite the
			// Required markers.
			OrganizationId = organizationId;
			TerminalGroupId = terminalGroupId;
			// Null tableIds throws ArgumentNullException; an empty or duplicated list passes
			// unchanged.
			TableIds = tableIds ?? throw new ArgumentNullException(nameof(tableIds));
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
		/// Идентификаторы столов.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public Guid[] TableIds { get; }
	}
}
