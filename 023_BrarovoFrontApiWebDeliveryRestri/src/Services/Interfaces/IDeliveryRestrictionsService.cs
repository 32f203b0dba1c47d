namespace Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Services.Interfaces
{
    /// <summary>
    /// Checks delivery orders against the web delivery restrictions; the service registers its
    /// check with the front itself.
    /// </summary>
    internal interface IDeliveryRestrictionsService
    {
    }
}
