using System;
using System.Runtime.Serialization;

using galveRio.PublicApi.Contracts.Errors;

using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.StopLists
{
	/// <summary>
	/// Error reply that adds the stop-list items which caused a failure to the base error fields.
	/// </summary>
	[DataContract, PublicVisibility, UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class ErrorResponseWithRejectedItems : ErrorResponse
	{
		/// <summary>
		/// .ctor.
		/// </summary>
		/// <param name="correlationId"><inheritdoc cref="IWithCorrelationId.CorrelationId"/></param>
		/// <param name="errorDescription">Подробное описание ошибки.</param>
		/// <param name="rejectedItems">Список отвергнутых товаров.</param>
		/// <param name="error">Код ошибки.</param>
		public ErrorResponseWithRejectedItems(Guid correlationId, string errorDescription, [NotNull] StopListItem[] rejectedItems, [CanBeNull] string error = null) : base(correlationId, errorDescription, error)
		{
			// RejectedItems is required and throws on null, unlike CheckStopListResponse, where it
			// may be null.
			RejectedItems = rejectedItems ?? throw new ArgumentNullException(nameof(rejectedItems));
		}

		/// <summary>
		/// Неудачная операция: список отвергнутых товаров.
		/// </summary>
		[DataMember(IsRequired = true)]
		public StopListItem[] RejectedItems { get; }
	}
}
