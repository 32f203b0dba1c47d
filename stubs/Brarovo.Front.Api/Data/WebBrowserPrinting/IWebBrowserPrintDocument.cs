// Stand-in for the front program's plug-in API (not the real thing): a document printed through a web browser. The KDS balancer plug-in imports this namespace and uses
// none of its members; the stand-in holds this one type so that the import resolves.
namespace Brarovo.Front.Api.Data.WebBrowserPrinting
{
    public partial interface IWebBrowserPrintDocument
    {
    }
}
