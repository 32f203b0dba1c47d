// Stand-in for the front program's plug-in API (not the real thing): a screen of the front.
namespace Brarovo.Front.Api.Data.Screens
{
    public partial interface IScreen
    {
    }
}
