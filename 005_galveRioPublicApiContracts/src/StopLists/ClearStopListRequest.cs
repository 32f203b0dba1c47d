using System;
using System.Runtime.Serialization;

using galveRio.Common.Contracts.ModelFieldAttribute;
using galveRio.Common.Contracts.ModelFieldAttribute.Validation;
using galveRio.PublicApi.Contracts.Common;

using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.StopLists
{
	/// <summary>
	/// Запрос на очистку всего стоп-листа.
	/// </summary>
	[DataContract, IsApiModel]
	[PublicVisibility]
	[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class ClearStopListRequest : IByOrganization
	{
		/// <summary>
		/// .ctor.
		/// </summary>
		/// <param name="organizationId"><see cref="IByOrganization.OrganizationId"/></param>
		/// <param name="terminalGroupId"><see cref="TerminalGroupId"/></param>
		public ClearStopListRequest(Guid organizationId, Guid terminalGroupId)
		{
			// Only identifiers are carried; no item list is involved because the whole stop list
			// is cleared.
			OrganizationId = organizationId;
			TerminalGroupId = terminalGroupId;
		}

		/// <summary>
		/// <inheritdoc cref="IByOrganization.OrganizationId"/>
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public Guid OrganizationId { get; }

		/// <summary>
		/// ОИД группы терминалов.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public Guid TerminalGroupId { get; }
	}
}
