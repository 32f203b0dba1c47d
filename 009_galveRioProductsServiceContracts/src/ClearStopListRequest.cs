/*
 * Request to clear the stop list, carrying only the API login's id and name; unlike the add and
 * remove requests it lists no products.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.ProductsService.Contracts.Front
{
    [DataContract]
    public class ClearStopListRequest
    {
        public ClearStopListRequest(Guid apiLoginId, string apiLoginName)
        {
            ApiLoginId = apiLoginId;
            // A null name throws ArgumentNullException; an empty string is accepted.
            ApiLoginName = apiLoginName ?? throw new ArgumentNullException(nameof(apiLoginName));
        }

        [DataMember(IsRequired = true)]
        public Guid ApiLoginId { get; }

        [DataMember(IsRequired = true)]
        public string ApiLoginName { get; }
    }
}
