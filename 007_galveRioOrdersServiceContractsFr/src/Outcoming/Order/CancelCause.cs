/*
 * Immutable data-contract pair of a cancel-reason Guid and its display name, both required in the
 * payload.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
    [DataContract]
    public sealed class CancelCause
    {
        public CancelCause(Guid id, [NotNull] string name)
        {
            Id = id;
            // A null name throws ArgumentNullException; an empty string is accepted.
            Name = name ?? throw new ArgumentNullException(nameof(name));
        }

        /// <summary>
        /// Id причины отмены
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        /// Название причины
        /// </summary>
        [DataMember(IsRequired = true)]
        [NotNull]
        public string Name { get; }
    }
}
