/*
 * Carries the terminal group stop list updates that make up one stop list change event.
 */
using System;
using System.Runtime.Serialization;

using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.StopLists
{
	/// <summary>
	/// Данные события изменения стоп-листа.
	/// </summary>
	[DataContract, PublicVisibility, UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class WebHookOnStopListChangeData
	{
		public WebHookOnStopListChangeData([NotNull, ItemCanBeNull] TerminalGroupStopListUpdate[] terminalGroupsStopListsUpdates)
		{
			// A null array throws ArgumentNullException. The ItemCanBeNull annotation allows null
			// entries, and none of the entries are inspected.
			TerminalGroupsStopListsUpdates = terminalGroupsStopListsUpdates ?? throw new ArgumentNullException(nameof(terminalGroupsStopListsUpdates));
		}

		/// <summary>
		/// Обновления изменения в стоп-листах групп терминалов.
		/// </summary>
		[DataMember(IsRequired = true)]
		public TerminalGroupStopListUpdate[] TerminalGroupsStopListsUpdates { get; }
	}
}
