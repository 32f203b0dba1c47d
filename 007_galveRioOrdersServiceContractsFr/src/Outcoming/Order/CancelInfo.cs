/*
 * Immutable data-contract record of an order cancellation: the moment it happened, a required
 * CancelCause and an optional free-text comment.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
    [DataContract]
    public sealed class CancelInfo
    {
        public CancelInfo(DateTime whenCanceled, [NotNull] CancelCause cause, [CanBeNull] string comment)
        {
            WhenCanceled = whenCanceled;
            // Only the cause is validated; a null cause throws ArgumentNullException, while a null
            // comment is stored and is marked as optional in the payload.
            Cause = cause ?? throw new ArgumentNullException(nameof(cause));
            Comment = comment;
        }

        /// <summary>
        /// Дата отмены заказа
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime WhenCanceled { get; }

        /// <summary>
        /// Причина отмены
        /// </summary>
        [DataMember(IsRequired = true)]
        [NotNull]
        public CancelCause Cause { get; }

        /// <summary>
        /// Комментарий к отмене
        /// </summary>
        [DataMember(IsRequired = false)]
        [CanBeNull]
        public string Comment { get; }
    }
}
