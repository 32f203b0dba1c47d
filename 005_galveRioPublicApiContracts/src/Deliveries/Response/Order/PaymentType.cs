using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Deliveries.Common;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    /// <summary>
    /// Типа платежа.
    /// </summary>
    [DataContract]
    public sealed class PaymentType
    {
        /// <summary>
        /// Only a null name throws. Kind is stored as given and is not checked against Id or Name.
        /// </summary>
        public PaymentType(Guid id, string name, PaymentTypeKind kind)
        {
            Id = id;
            Name = name ?? throw new ArgumentNullException(nameof(name));
            Kind = kind;
        }

        /// <summary>
        /// Идентификатор типа оплаты в braratro.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        /// Название типа оплаты в braratro.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Name { get; }

        /// <summary>
        /// Вид платежа.
        /// </summary>
        [DataMember(IsRequired = true)]
        public PaymentTypeKind Kind { get; }
    }
}
