// Stand-in for the front program's plug-in API (not the real thing): how removed printed items are written off.
namespace Brarovo.Front.Api.Data.Orders
{
    public enum WriteoffType
    {
        WithoutReason
    }
}
