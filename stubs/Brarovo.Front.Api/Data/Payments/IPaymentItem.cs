// Stand-in for the front program's plug-in API (not the real thing): a payment of an order.
namespace Brarovo.Front.Api.Data.Payments
{
    public partial interface IPaymentItem
    {
        IPaymentType Type { get; }
    }
}
