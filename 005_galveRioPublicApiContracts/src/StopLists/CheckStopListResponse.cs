using System;
using System.Runtime.Serialization;

using galveRio.PublicApi.Contracts.Common;

using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.StopLists
{
	/// <summary>
	/// Ответ на запрос проверки наличия товаров в стоп-листе.
	/// </summary>
	[DataContract, PublicVisibility, UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class CheckStopListResponse : IWithCorrelationId
	{
		/// <summary>
		/// .ctor.
		/// </summary>
		/// <param name="correlationId">ИД запроса.</param>
		/// <param name="rejectedItems">Отвергнутые товары.</param>
		public CheckStopListResponse(Guid correlationId, [CanBeNull] StopListItem[] rejectedItems)
		{
			// RejectedItems may be null; with EmitDefaultValue false, a null array is left out of
			// the serialized reply instead of being written as null.
			CorrelationId = correlationId;
			RejectedItems = rejectedItems;
		}

		/// <summary>
		/// ИД запроса.
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		/// <summary>
		/// Номенклатурные позиции в стоп-листе.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public StopListItem[] RejectedItems { get; }
	}
}
