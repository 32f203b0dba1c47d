// Stand-in for the front program's plug-in API (not the real thing): the receipt printer handed to a plugins-menu button.
namespace Brarovo.Front.Api.UI
{
    public partial interface IReceiptPrinter
    {
    }
}
