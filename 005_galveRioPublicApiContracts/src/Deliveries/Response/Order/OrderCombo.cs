using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    /// <summary>
    /// Представление комбо-блюда в заказе.
    /// </summary>
    [DataContract]
    public sealed class OrderCombo
    {
        /// <summary>
        /// Only a null name throws. Amount is a signed int and Price a decimal, and neither is
        /// range-checked, so zero or negative values pass. Size may be null. Price is not combined
        /// with Amount here.
        /// </summary>
        public OrderCombo(Guid id, string name, int amount, decimal price, Guid sourceId, ProductSize size)
        {
            Id = id;
            Name = name ?? throw new ArgumentNullException(nameof(name));
            Amount = amount;
            Price = price;
            SourceId = sourceId;
            Size = size;
        }

        /// <summary>
        /// Уникальный идентификатор комбо-блюда.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        /// Название комбо-блюда.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Name { get; }

        /// <summary>
        /// Количество комбо-блюда в заказе.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int Amount { get; }

        /// <summary>
        /// Цена комбо-блюда.
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal Price { get; }

        /// <summary>
        /// Идентификатор исходного комбо-блюда в braratro.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid SourceId { get; }

        /// <summary>
        /// Размер комбо-блюда.
        /// </summary>
        [DataMember(IsRequired = false)]
        public ProductSize Size { get; }
    }
}
