/*
 * Immutable data-contract template reference with a required Guid and a required name.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
    [DataContract]
    public sealed class CompoundItemTemplate
    {
        public CompoundItemTemplate(Guid id, [NotNull] string name)
        {
            Id = id;
            // The throw expression stops construction on a null name, so Name is never null on an
            // instance built through this constructor.
            Name = name ?? throw new ArgumentNullException(nameof(name));
        }

        /// <summary>
        /// Id шаблона
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        /// Название шаблона
        /// </summary>
        [DataMember(IsRequired = true)]
        [NotNull]
        public string Name { get; }
    }
}
