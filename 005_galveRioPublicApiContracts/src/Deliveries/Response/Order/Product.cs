using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    /// <summary>
    /// Описание блюда.
    /// </summary>
    [DataContract]
    public sealed class Product
    {
        /// <summary>
        /// Reference to a menu product. The id is kept as given, and only a null name is refused.
        /// </summary>
        public Product(Guid id, string name)
        {
            Id = id;
            Name = name ?? throw new ArgumentNullException(nameof(name));
        }

        /// <summary>
        /// Уникальный идентификатор блюда.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        /// Название блюда.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Name { get; }
    }
}
