/*
 * Builds a cache key for a GetAllowedRestrictionsRequest: selected request fields are appended in
 * a fixed order, the resulting string is hashed with SHA-256 and returned as 64 lowercase hex
 * characters. RestrictionsProvider uses this key to reuse responses, so a field left out here lets
 * requests differing only in that field share one cached response.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebAllowedDeliveryRestrictions;

namespace Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Extensions
{
    public static class GetAllowedRestrictionsRequestExtensions
    {
        /// <summary>
        /// The request itself is not null-checked here; RestrictionsProvider.GetAllowedRestrictions
        /// checks it before calling.
        /// </summary>
        public static string CalculateHash(this GetAllowedRestrictionsRequest request)
        {
            var stringBuilder = new StringBuilder();

            // The round-trip "O" format keeps full tick precision, so times differing by less than
            // a second still give different keys.
            if (request.CompleteBefore.HasValue)
                stringBuilder.Append(request.CompleteBefore.Value.ToString("O"));

            stringBuilder.Append(request.OrderServiceType.ToString());

            if (request.DeliverySum.HasValue)
                stringBuilder.Append(request.DeliverySum.Value.ToString("F", CultureInfo.InvariantCulture));

            if (request.DeliveryPoint != null)
            {
                if (request.DeliveryPoint.Coordinates != null)
                {
                    // Coordinates keep their full precision, so nearby points get distinct keys.
                    stringBuilder.Append(request.DeliveryPoint.Coordinates.Latitude.ToString(CultureInfo.InvariantCulture));
                    stringBuilder.Append(request.DeliveryPoint.Coordinates.Longitude.ToString(CultureInfo.InvariantCulture));
                }

                // Each address part is appended only when present; null parts add nothing.
                if (request.DeliveryPoint.Address != null)
                {
                    if (request.DeliveryPoint.Address.City != null)
                        stringBuilder.Append(request.DeliveryPoint.Address.City);

                    if (request.DeliveryPoint.Address.StreetId != null)
                        stringBuilder.Append(request.DeliveryPoint.Address.StreetId.Value.ToString());

                    if (request.DeliveryPoint.Address.StreetName != null)
                        stringBuilder.Append(request.DeliveryPoint.Address.StreetName);

                    if (request.DeliveryPoint.Address.House != null)
                        stringBuilder.Append(request.DeliveryPoint.Address.House);

                    if (request.DeliveryPoint.Address.Building != null)
                        stringBuilder.Append(request.DeliveryPoint.Address.Building);

                    if (request.DeliveryPoint.Address.Index != null)
                        stringBuilder.Append(request.DeliveryPoint.Address.Index);

                    if (request.DeliveryPoint.Address.AddressLine1 != null)
                        stringBuilder.Append(request.DeliveryPoint.Address.AddressLine1);

                    if (request.DeliveryPoint.Address.Entrance != null)
                        stringBuilder.Append(request.DeliveryPoint.Address.Entrance);
                }
            }

            using (var sha256 = SHA256.Create())
            {
                var bytes = Encoding.UTF8.GetBytes(stringBuilder.ToString());
                // BitConverter yields uppercase byte pairs joined by hyphens, e.g. "AB-0F";
                // stripping hyphens and lowering gives a stable key such as "ab0f".
                return BitConverter.ToString(sha256.ComputeHash(bytes))
                    .Replace("-", "")
                    .ToLowerInvariant();
            }
        }
    }
}
