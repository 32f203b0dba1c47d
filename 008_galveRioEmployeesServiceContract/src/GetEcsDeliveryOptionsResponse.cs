/*
 * Wraps the offers returned for a delivery point; a null array throws ArgumentNullException, while
 * an empty array or null elements pass.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.FrontPlugin
{
    [DataContract]
    public class GetEcsDeliveryOptionsResponse
    {
        public GetEcsDeliveryOptionsResponse(DeliveryOffer[] offers)
        {
            Offers = offers ?? throw new ArgumentNullException(nameof(offers));
        }

        [DataMember(IsRequired = true)]
        public DeliveryOffer[] Offers { get; }
    }
}
