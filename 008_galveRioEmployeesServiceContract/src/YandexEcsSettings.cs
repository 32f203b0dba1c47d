/*
 * Obsolete settings subtype of BaseEcsSettings holding a token, contact details, optional cost and
 * timing limits and a coordinate pair. Only token and phone are required: the constructor throws
 * on null for just these two, and they are the only members marked IsRequired.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.FrontPlugin
{
    [DataContract]
    [Obsolete("TRN-1215")]
    public class YandexEcsSettings : BaseEcsSettings
    {
        public YandexEcsSettings(
            string token,
            decimal? maxDeliveryCost,
            int? minutesBeforeSendRequest,
            string phone,
            string email,
            string address,
            decimal latitude,
            decimal longitude)
        {
            Token = token ?? throw new ArgumentNullException(nameof(token));
            MaxDeliveryCost = maxDeliveryCost;
            MinutesBeforeSendRequest = minutesBeforeSendRequest;
            Phone = phone ?? throw new ArgumentNullException(nameof(phone));
            Email = email;
            Address = address;
            Latitude = latitude;
            Longitude = longitude;
        }

        [DataMember(IsRequired = true)]
        public string Token { get; }

        /// <summary>
        /// Nullable, so an unset limit stays distinct from a cost of zero; MinutesBeforeSendRequest
        /// works the same way.
        /// </summary>
        [DataMember(IsRequired = false)]
        public decimal? MaxDeliveryCost { get; }

        [DataMember(IsRequired = false)]
        public int? MinutesBeforeSendRequest { get; }

        [DataMember(IsRequired = true)]
        public string Phone { get; }

        [DataMember(IsRequired = false)]
        public string Email { get; }

        [DataMember(IsRequired = false)]
        public string Address { get; }

        /// <summary>
        /// Unlike the optional limits above, Latitude and Longitude are plain decimals, so they
        /// always hold a number and an unset coordinate cannot be told apart from zero.
        /// </summary>
        [DataMember(IsRequired = false)]
        public decimal Latitude { get; }

        [DataMember(IsRequired = false)]
        public decimal Longitude { get; }
    }
}
