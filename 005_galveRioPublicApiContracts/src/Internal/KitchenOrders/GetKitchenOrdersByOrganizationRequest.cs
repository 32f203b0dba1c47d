/*
 * Request naming the organizations whose kitchen orders are wanted. The constructor rejects a null
 * id array but accepts an empty one.
 */
namespace galveRio.PublicApi.Contracts.Internal.KitchenOrders
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class GetKitchenOrdersByOrganizationRequest
    {
        public GetKitchenOrdersByOrganizationRequest(Guid[] organizationIds)
        {
            this.OrganizationIds = organizationIds ?? throw new ArgumentNullException(nameof(organizationIds));
        }
        
        [DataMember(IsRequired = true)]
        public Guid[] OrganizationIds { get; }
    }
}
