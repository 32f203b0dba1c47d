using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    /// <summary>
    /// Описание внешней службы доставки.
    /// </summary>
    [DataContract]
    public sealed class ExternalCourierService
    {
        /// <summary>
        /// Only a null name throws. An empty name or a Guid.Empty id is accepted as given.
        /// </summary>
        public ExternalCourierService(Guid id, string name)
        {
            Id = id;
            Name = name ?? throw new ArgumentNullException(nameof(name));
        }

        /// <summary>
        /// Идентификатор внешней службы доставки.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        /// Название внешней службы доставки.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Name { get; }
    }
}
