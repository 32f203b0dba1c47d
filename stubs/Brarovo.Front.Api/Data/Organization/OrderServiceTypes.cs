// Stand-in for the front program's plug-in API (not the real thing): the order service types of the front.
namespace Brarovo.Front.Api.Data.Organization
{
    public enum OrderServiceTypes
    {
        Common,
        Delivery,
        DeliveryPickUp
    }
}
