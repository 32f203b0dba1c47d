using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    /// <summary>
    /// Элемент заказа.
    /// </summary>
    [DataContract]
    [KnownDerivedType(typeof(ProductOrderItem), "Product", "type")]
    [KnownDerivedType(typeof(CompoundOrderItem), "Compound", "type")]
    [KnownDerivedType(typeof(ServiceOrderItem), "Service", "type")]
    public abstract class OrderItem
    {
        /// <summary>
        /// Shared state for every concrete item kind; these are the three types tagged above under
        /// the "type" key. Nothing is null-checked here: deleted, comment, whenPrinted, size and
        /// comboInformation may all be null. Amount is a decimal, so fractional, zero or negative
        /// quantities pass unchecked.
        /// </summary>
        protected OrderItem(OrderItemStatus status, ItemDeletedInfo deleted, decimal amount, string comment, DateTime? whenPrinted, ProductSize size, ComboItemInformation comboInformation)
        {
            Status = status;
            Deleted = deleted;
            Amount = amount;
            Comment = comment;
            WhenPrinted = whenPrinted;
            Size = size;
            ComboInformation = comboInformation;
        }

        /// <summary>
        /// Статус блюда.
        /// </summary>
        [DataMember(IsRequired = true)]
        public OrderItemStatus Status { get; }

        /// <summary>
        /// Сведения об удалении блюда из заказа.
        /// </summary>
        [DataMember(IsRequired = false)]
        public ItemDeletedInfo Deleted { get; }

        /// <summary>
        /// Количество блюда.
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal Amount { get; }

        /// <summary>
        /// Комментарий к блюду.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Comment { get; }

        /// <summary>
        /// Печатался ли данный элемент в кухню или нет. Может использоваться, когда кухонный принтер печатает только заказы с определённой датой приготовления.
        /// </summary>
        [DataMember(IsRequired = false)]
        public DateTime? WhenPrinted { get; }

        /// <summary>
        /// Размер блюда.
        /// </summary>
        [DataMember(IsRequired = false)]
        public ProductSize Size { get; }

        /// <summary>
        /// Описание комбо.
        /// </summary>
        [DataMember(IsRequired = false)]
        public ComboItemInformation ComboInformation { get; }
    }
}
