/*
 * Immutable data-contract reference made of a Guid, a name and a code, all three required in the
 * payload.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
    [DataContract]
    public sealed class Conception
    {
        public Conception(Guid id, [NotNull] string name, [NotNull] string code)
        {
            Id = id;
            // Name is checked before code, so when both are null the exception reports name; empty
            // strings pass both checks.
            Name = name ?? throw new ArgumentNullException(nameof(name));
            Code = code ?? throw new ArgumentNullException(nameof(code));
        }

        /// <summary>
        /// Id концепции
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        /// Название концепции
        /// </summary>
        [DataMember(IsRequired = true)]
        [NotNull]
        public string Name { get; }

        /// <summary>
        /// Код концепции
        /// </summary>
        [DataMember(IsRequired = true)]
        [NotNull]
        public string Code { get; }
    }
}
