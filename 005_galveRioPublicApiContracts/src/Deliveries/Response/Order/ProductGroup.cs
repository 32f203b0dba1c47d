using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    /// <summary>
    /// Описание группы блюд.
    /// </summary>
    [DataContract]
    public sealed class ProductGroup
    {
        /// <summary>
        /// Used here as the modifier group of OrderItemModifier. Only a null name is refused, and
        /// any Guid is accepted.
        /// </summary>
        public ProductGroup(Guid id, string name)
        {
            Id = id;
            Name = name ?? throw new ArgumentNullException(nameof(name));
        }

        /// <summary>
        /// Идентификатор группы меню.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        /// Название группы модификаторов.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Name { get; }
    }
}
