using System;
using System.Runtime.Serialization;

using galveRio.Common.Contracts.ModelFieldAttribute;
using galveRio.Common.Contracts.ModelFieldAttribute.Validation;
using galveRio.PublicApi.Contracts.Common;

using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.StopLists
{
	/// <summary>
	/// Запрос на добавление элементов в стоп-лист.
	/// </summary>
	[DataContract, IsApiModel]
	[PublicVisibility]
	[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class AddProductsToStopListRequest : IByOrganization
	{
		/// <summary>
		/// .ctor.
		/// </summary>
		/// <param name="organizationId"><see cref="OrganizationId"/></param>
		/// <param name="terminalGroupId">Идентификатор группы терминалов.</param>
		/// <param name="items">Добавляемые в стоп-лист товары.</param>
		public AddProductsToStopListRequest(Guid organizationId, Guid terminalGroupId, [NotNull] AddProductsToStopListItem[] items)
		{
			// The Guids are not checked, so an empty Guid passes construction.
			OrganizationId = organizationId;
			TerminalGroupId = terminalGroupId;
			// Null items throws; an empty array is accepted, and repeated products are kept as
			// separate entries.
			Items = items ?? throw new ArgumentNullException(nameof(items));
		}

		/// <summary>
		/// ОИДы организаций.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public Guid OrganizationId { get; }

		/// <summary>
		/// ОИД группы терминалов.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public Guid TerminalGroupId { get; }

		/// <summary>
		/// Добавляемые в стоп-лист товары.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public AddProductsToStopListItem[] Items { get; }
	}
}
