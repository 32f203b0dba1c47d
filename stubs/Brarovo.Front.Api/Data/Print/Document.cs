// Stand-in for the front program's plug-in API (not the real thing): a document the front prints, as markup.
using System.Xml.Linq;

namespace Brarovo.Front.Api.Data.Print
{
    public partial class Document
    {
        public XElement Markup { get; set; }
    }
}
