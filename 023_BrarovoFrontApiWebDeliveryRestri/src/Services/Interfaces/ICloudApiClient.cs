/*
 * Abstracts a typed call to a named cloud route, with an optional request object.
 */
namespace Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Services.Interfaces
{
    internal interface ICloudApiClient
    {
        TResponse Call<TRequest, TResponse>(string route, TRequest request = null)
            where TRequest : class
            where TResponse : class;
    }
}
