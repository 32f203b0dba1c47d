// Stand-in for the front program's plug-in API (not the real thing): a printer of the front, by which a document is sent to it.
namespace Brarovo.Front.Api.Data.Print
{
    public partial interface IPrinterRef
    {
        string Id { get; }
    }
}
