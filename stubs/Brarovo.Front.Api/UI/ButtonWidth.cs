// Stand-in for the front program's plug-in API (not the real thing): the width of the buttons in a chooser popup.
namespace Brarovo.Front.Api.UI
{
    public enum ButtonWidth
    {
        Normal,
        Double
    }
}
