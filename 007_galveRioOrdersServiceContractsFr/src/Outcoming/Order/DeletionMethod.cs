/*
 * Immutable data-contract description of how an item was removed: a string id, an optional comment
 * and a required RemovalType.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
    [DataContract]
    public sealed class DeletionMethod
    {
        public DeletionMethod(string id, [CanBeNull] string comment, [NotNull] RemovalType removalType)
        {
            Id = id;
            Comment = comment;
            // Only RemovalType is checked. A null removal type throws ArgumentNullException after
            // Id and Comment are already assigned, which has no visible effect because the object
            // is never returned.
            RemovalType = removalType ?? throw new ArgumentNullException(nameof(removalType));
        }

        /// <summary>
        /// Id методов удаления
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Id { get; }

        /// <summary>
        /// Комментарий к методу удаления
        /// </summary>
        [DataMember(IsRequired = false)]
        [CanBeNull]
        public string Comment { get; }

        /// <summary>
        /// Тип удаления
        /// </summary>
        [DataMember(IsRequired = true)]
        [NotNull]
        public RemovalType RemovalType { get; }
    }
}
