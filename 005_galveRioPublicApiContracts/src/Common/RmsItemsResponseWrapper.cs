/*
 * Groups items of type T under the organization they belong to, as the city and region responses
 * use it.
 */
namespace galveRio.PublicApi.Contracts.Common
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class RmsItemsResponseWrapper<T>
    {
        public RmsItemsResponseWrapper(Guid organizationId, T[] items)
        {
            this.OrganizationId = organizationId;
            this.Items = items ?? throw new ArgumentNullException(nameof(items));
        }

        /// <summary>
        /// Order 1 and Order 2 serialize OrganizationId before Items.
        /// </summary>
        [DataMember(Order = 1, IsRequired = true)]
        public Guid OrganizationId { get; }

        [DataMember(Order = 2, IsRequired = true)]
        public T[] Items { get; }
    }
}
