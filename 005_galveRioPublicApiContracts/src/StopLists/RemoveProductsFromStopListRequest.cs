/*
 * Targets one organization and one terminal group, and lists the items to remove from that group's
 * stop list. It mirrors the add request, but its items carry no balance.
 */
using System;
using System.Runtime.Serialization;

using galveRio.Common.Contracts.ModelFieldAttribute;
using galveRio.Common.Contracts.ModelFieldAttribute.Validation;
using galveRio.PublicApi.Contracts.Common;

using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.StopLists
{
	/// <summary>
	/// Запрос на удаление из стоп-листа выбранных позиций.
	/// </summary>
	[DataContract, IsApiModel]
	[PublicVisibility]
	[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class RemoveProductsFromStopListRequest : IByOrganization
	{
		/// <summary>
		/// .ctor.
		/// </summary>
		/// <param name="organizationId"><see cref="OrganizationId"/></param>
		/// <param name="terminalGroupId">Идентификатор группы терминалов.</param>
		/// <param name="items">Удаляемые из стоп-листа товары.</param>
		public RemoveProductsFromStopListRequest(Guid organizationId, Guid terminalGroupId, [NotNull] RemoveProductsFromStopListItem[] items)
		{
			OrganizationId = organizationId;
			TerminalGroupId = terminalGroupId;
			// A null items array throws ArgumentNullException. An empty array, duplicate entries
			// and null entries are all accepted, since no element is inspected.
			Items = items ?? throw new ArgumentNullException(nameof(items));
		}

		/// <summary>
		/// ОИДы организаций.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public Guid OrganizationId { get; }

		/// <summary>
		/// Required, with the Brief text as its only description.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required, Brief = "Terminal group id.")]
		public Guid TerminalGroupId { get; }

		/// <summary>
		/// Required. An empty array still satisfies this, since only null is rejected in the
		/// constructor.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required, Brief = "Items to be deleted.")]
		public RemoveProductsFromStopListItem[] Items { get; }
	}
}
