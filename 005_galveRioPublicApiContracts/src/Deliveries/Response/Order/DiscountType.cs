using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    /// <summary>
    /// Описание типа скидки.
    /// </summary>
    [DataContract]
    public sealed class DiscountType
    {
        /// <summary>
        /// The id is not checked, so any Guid including Guid.Empty is kept. Only a null name
        /// throws; an empty name passes.
        /// </summary>
        public DiscountType(Guid id, string name)
        {
            Id = id;
            Name = name ?? throw new ArgumentNullException(nameof(name));
        }

        /// <summary>
        /// Идентификатор типа скидки.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        /// Название типа скидки.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Name { get; }
    }
}
