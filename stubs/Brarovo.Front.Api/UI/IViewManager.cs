// Stand-in for the front program's plug-in API (not the real thing): the front's view manager handed to plug-in handlers.
namespace Brarovo.Front.Api.UI
{
    public partial interface IViewManager
    {
    }
}
