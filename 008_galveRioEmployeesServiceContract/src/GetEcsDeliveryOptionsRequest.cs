/*
 * Request for delivery options at one point, optionally narrowed to chosen service ids; the
 * constructor stores both arguments without checking either.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.FrontPlugin
{
    [DataContract]
    public class GetEcsDeliveryOptionsRequest
    {
        public GetEcsDeliveryOptionsRequest(DeliveryPoint deliveryPoint,
            Guid[] serviceIds)
        {
            DeliveryPoint = deliveryPoint;
            // Because EmitDefaultValue is false, a null array is omitted from the serialized
            // request rather than written out.
            ServiceIds = serviceIds;
        }

        [DataMember(IsRequired = true)]
        public DeliveryPoint DeliveryPoint { get; }

        /// <summary>
        /// <see cref="GetEcsListResponse2.EcsInfo" />
        /// Может быть null, если пользователь выбрал "все сервисы доставки"
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public Guid[] ServiceIds { get; }
    }
}
