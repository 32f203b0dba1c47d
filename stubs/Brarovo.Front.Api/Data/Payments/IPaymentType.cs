// Stand-in for the front program's plug-in API (not the real thing): a payment type (cash, card, ...).
using System;

namespace Brarovo.Front.Api.Data.Payments
{
    public partial interface IPaymentType
    {
        Guid Id { get; }
    }
}
