// Stand-in for the front program's plug-in API (not the real thing): a removal type, needed to delete printed items.
namespace Brarovo.Front.Api.Data.Orders
{
    public partial interface IRemovalType
    {
        WriteoffType WriteoffType { get; }
    }
}
