/*
 * Request to remove products from the stop list, holding an array of
 * RemoveProductsFromStopListItem entries with the API login's id and name, in the same shape as
 * the add request.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.ProductsService.Contracts.Front
{
    [DataContract]
    public class RemoveProductsFromStopListRequest
    {
        public RemoveProductsFromStopListRequest(RemoveProductsFromStopListItem[] items, Guid apiLoginId, string apiLoginName)
        {
            // Both reference arguments are null-checked; an empty array or duplicate entries are
            // stored as given.
            Items = items ?? throw new ArgumentNullException(nameof(items));
            ApiLoginId = apiLoginId;
            ApiLoginName = apiLoginName ?? throw new ArgumentNullException(nameof(apiLoginName));
        }

        [DataMember(IsRequired = true)]
        public RemoveProductsFromStopListItem[] Items { get; }
        [DataMember(IsRequired = true)]
        public Guid ApiLoginId { get; }
        [DataMember(IsRequired = true)]
        public string ApiLoginName { get; }
    }
}
