/*
 * Immutable data-contract city reference holding a Guid and a name, both required.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
    [DataContract]
    public sealed class City
    {
        public City(Guid id, [NotNull] string name)
        {
            Id = id;
            // A null name is rejected with ArgumentNullException; the Guid is a value type and
            // cannot be null, and Guid.Empty is stored without a check.
            Name = name ?? throw new ArgumentNullException(nameof(name));
        }

        /// <summary>
        /// Id города
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        /// Название города
        /// </summary>
        [DataMember(IsRequired = true)]
        [NotNull]
        public string Name { get; }
    }
}
