/*
 * Request body for adding products to the stop list: an array of AddProductsToStopListItem entries
 * plus the API login's id and name, all set once in the constructor.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.ProductsService.Contracts.Front
{
    [DataContract]
    public class AddProductsToStopListRequest
    {
        public AddProductsToStopListRequest(AddProductsToStopListItem[] items, Guid apiLoginId, string apiLoginName)
        {
            // Null items or apiLoginName throw ArgumentNullException; an empty array is accepted,
            // and the Guid is not checked.
            Items = items ?? throw new ArgumentNullException(nameof(items));
            ApiLoginId = apiLoginId;
            ApiLoginName = apiLoginName ?? throw new ArgumentNullException(nameof(apiLoginName));
        }

        [DataMember(IsRequired = true)]
        public AddProductsToStopListItem[] Items { get; }

        [DataMember(IsRequired = true)]
        public Guid ApiLoginId { get; }
        [DataMember(IsRequired = true)]
        public string ApiLoginName { get; }
    }
}
