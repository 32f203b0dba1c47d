using System;
using System.Runtime.Serialization;

using galveRio.Common.Contracts.ModelFieldAttribute;
using galveRio.Common.Contracts.ModelFieldAttribute.Validation;
using galveRio.PublicApi.Contracts.Common;

using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.StopLists
{
	/// <summary>
	/// Запрос на получение стоп-листов в группах терминалов.
	/// </summary>
	[DataContract, IsApiModel]
	[PublicVisibility]
	[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class StopListsRequest : IByMultipleOrganizations
	{
		/// <summary>
		/// .ctor.
		/// </summary>
		/// <param name="organizationIds"><see cref="IByMultipleOrganizations.OrganizationIds"/></param>
		/// <param name="returnSize">Возвращать Id размера.</param>
		/// <param name="terminalGroupsIds">Идентификаторы групп терминалов. Если не заполнять, то вернутся стоп-листы в группах терминалов по времени изменения.</param>
		public StopListsRequest([NotNull] Guid[] organizationIds, bool returnSize, [CanBeNull] Guid[] terminalGroupsIds)
		{
			// Only OrganizationIds is required; a null TerminalGroupsIds is kept as null and not
			// turned into an empty array.
			OrganizationIds = organizationIds ?? throw new ArgumentNullException(nameof(organizationIds));
			// ReturnSize is a plain bool, so when left out it reads as false.
			ReturnSize = returnSize;
			TerminalGroupsIds = terminalGroupsIds;
		}

		/// <summary>
		/// ОИДы организаций.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public Guid[] OrganizationIds { get; }

		/// <summary>
		/// Возвращать Id размера.
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public bool ReturnSize { get; }

		/// <summary>
		/// Идентификаторы групп терминалов. Если не заполнять, то вернутся стоп-листы в группах терминалов по времени изменения.
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public Guid[] TerminalGroupsIds { get; }
	}
}
