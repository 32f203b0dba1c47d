// Stand-in for the front program's plug-in API (not the real thing): a processed payment of an in-memory order.
using Brarovo.Front.Api.Data.Payments;

namespace Brarovo.Front.Api.InMemory
{
    public partial class PaymentItem : IPaymentItem
    {
        public PaymentItem(IPaymentType type, decimal sum)
        {
            Type = type;
            Sum = sum;
        }

        public IPaymentType Type { get; }
        public decimal Sum { get; }
    }
}
