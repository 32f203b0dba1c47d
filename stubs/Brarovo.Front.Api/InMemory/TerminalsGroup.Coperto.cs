// Stand-in for the front program's plug-in API (not the real thing): the default table of the terminal group (the table of orders waiting for pickup).
using Brarovo.Front.Api.Data.Organization.Sections;

namespace Brarovo.Front.Api.InMemory
{
    public partial class TerminalsGroup
    {
        public ITable DefaultTable { get; set; }
    }
}
