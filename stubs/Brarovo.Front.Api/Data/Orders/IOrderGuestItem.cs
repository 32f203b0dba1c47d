// Stand-in for the front program's plug-in API (not the real thing): a guest of an order; items belong to a guest.
namespace Brarovo.Front.Api.Data.Orders
{
    public partial interface IOrderGuestItem
    {
        int Rank { get; }
    }
}
