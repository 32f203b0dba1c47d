using System;
using System.Runtime.Serialization;

namespace galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebAllowedDeliveryRestrictions
{
    /// <summary>
    /// Answer listing allowed options and, when there are few or none, the causes of rejection.
    /// </summary>
    [DataContract]
    public class GetAllowedRestrictionsResponse
    {
        public GetAllowedRestrictionsResponse(Coordinates coordinates, AllowedItem[] allowedItems,
            RejectCause[] rejectCauses)
        {
            Coordinates = coordinates;
            // AllowedItems must never be null, though it may be empty; RejectCauses may be null.
            AllowedItems = allowedItems ?? throw new ArgumentNullException(nameof(allowedItems));
            RejectCauses = rejectCauses;
        }
        
        /// <summary>
        /// Распознанные координаты из полей доставки адреса
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public Coordinates Coordinates { get; }

        /// <summary>
        /// Вариант доставки заказа
        /// </summary>
        [DataMember(IsRequired = true)]
        public AllowedItem[] AllowedItems { get; }

        /// <summary>
        /// Почему запросов мало. На случай если ноль
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public RejectCause[] RejectCauses { get; }
    }
}
