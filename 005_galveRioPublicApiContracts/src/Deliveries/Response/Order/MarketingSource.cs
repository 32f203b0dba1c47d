using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    /// <summary>
    /// Описание внешней маркетинговой кампании.
    /// </summary>
    [DataContract]
    public sealed class MarketingSource
    {
        /// <summary>
        /// Only a null name is refused. Any Guid is kept as the id, including Guid.Empty.
        /// </summary>
        public MarketingSource(Guid id, string name)
        {
            Id = id;
            Name = name ?? throw new ArgumentNullException(nameof(name));
        }

        /// <summary>
        /// Идентификатор маркетинговой кампании.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        /// Имя маркетинговой кампании.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Name { get; }
    }
}
