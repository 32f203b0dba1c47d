// Stand-in for the front program's plug-in API (not the real thing): a printer of the in-memory front.
using Brarovo.Front.Api.Data.Print;

namespace Brarovo.Front.Api.InMemory
{
    public partial class PrinterRef : IPrinterRef
    {
        public PrinterRef(string id)
        {
            Id = id;
        }

        public string Id { get; }
    }
}
