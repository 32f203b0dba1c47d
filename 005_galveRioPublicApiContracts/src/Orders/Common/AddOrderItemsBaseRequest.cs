/*
 * Base request for adding items to an order within one organization: OrganizationId fulfils
 * IByOrganization, Items must be supplied, and Combos are optional.
 */
using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;
using galveRio.PublicApi.Contracts.Common;
using galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

namespace galveRio.PublicApi.Contracts.Orders.Common
{
    [DataContract]
    public class AddOrderItemsBaseRequest : IByOrganization
    {
        public AddOrderItemsBaseRequest(Guid organizationId, OrderItem[] items, Combo[] combos)
        {
            OrganizationId = organizationId;
            Items = items ?? throw new ArgumentNullException(nameof(items));
            // Combos may be null without complaint, unlike Items, which throws when null.
            Combos = combos;
        }

        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }

        [DataMember(IsRequired = true)]
        public OrderItem[] Items { get; }

        [DataMember(IsRequired = false), AllowedFromVersion(7, 6, 1)]
        public Combo[] Combos { get; }
    }
}
