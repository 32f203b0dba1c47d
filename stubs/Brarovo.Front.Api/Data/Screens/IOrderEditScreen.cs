// Stand-in for the front program's plug-in API (not the real thing): the order edit screen and the order on it.
using Brarovo.Front.Api.Data.Orders;

namespace Brarovo.Front.Api.Data.Screens
{
    public partial interface IOrderEditScreen : IScreen
    {
        IOrder Order { get; }
    }
}
