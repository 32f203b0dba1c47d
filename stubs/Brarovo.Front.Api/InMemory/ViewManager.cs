// Stand-in for the front program's plug-in API (not the real thing): the front's view manager; this front shows no views.
using Brarovo.Front.Api.UI;

namespace Brarovo.Front.Api.InMemory
{
    public partial class ViewManager : IViewManager
    {
    }
}
