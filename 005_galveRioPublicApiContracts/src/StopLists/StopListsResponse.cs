using System;
using System.Runtime.Serialization;

using galveRio.PublicApi.Contracts.Common;

using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.StopLists
{
	/// <summary>
	/// Информация по стоп-листам в группах терминалов.
	/// </summary>
	[DataContract, PublicVisibility, UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class StopListsResponse : IWithCorrelationId
	{
		/// <summary>
		/// .ctor.
		/// </summary>
		/// <param name="correlationId"><inheritdoc cref="IWithCorrelationId.CorrelationId"/></param>
		/// <param name="terminalGroupStopLists">Стоп-листы для групп терминалов.</param>
		public StopListsResponse(Guid correlationId, [NotNull] RmsItemsResponseWrapper<TerminalGroupStopList>[] terminalGroupStopLists)
		{
			// Each group's stop list arrives wrapped in RmsItemsResponseWrapper rather than as a
			// bare TerminalGroupStopList.
			CorrelationId = correlationId;
			// Null throws; an empty array stays a valid reply.
			TerminalGroupStopLists = terminalGroupStopLists ?? throw new ArgumentNullException(nameof(terminalGroupStopLists));
		}

		/// <summary>
		/// ИД запроса.
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		/// <summary>
		/// Стоп-листы для групп терминалов.
		/// </summary>
		[DataMember(IsRequired = true)]
		public RmsItemsResponseWrapper<TerminalGroupStopList>[] TerminalGroupStopLists { get; }
	}
}
