using System;
using System.Runtime.Serialization;

using galveRio.Common.Contracts.ModelFieldAttribute;
using galveRio.Common.Contracts.ModelFieldAttribute.Validation;

using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.StopLists
{
	/// <summary>
	/// Стоп-лист для группы терминалов.
	/// </summary>
	[DataContract, PublicVisibility, UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class TerminalGroupStopList
	{
		/// <summary>
		/// .ctor.
		/// </summary>
		/// <param name="terminalGroupId"><inheritdoc cref="TerminalGroupId"/></param>
		/// <param name="items"><inheritdoc cref="Items"/></param>
		public TerminalGroupStopList(Guid terminalGroupId, [NotNull, ItemCanBeNull] StopListItem[] items)
		{
			// TerminalGroupId is not checked and is marked optional although it is a non-nullable
			// Guid.
			TerminalGroupId = terminalGroupId;
			// The array itself must be present, while ItemCanBeNull allows null entries inside it,
			// so readers must skip nulls.
			Items = items ?? throw new ArgumentNullException(nameof(items));
		}

		/// <summary>
		/// Идентификатор группы терминалов.
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public Guid TerminalGroupId { get; }

		/// <summary>
		/// Стоп-лист.
		/// </summary>
		[DataMember(IsRequired = true)]
		public StopListItem[] Items { get; }
	}
}
