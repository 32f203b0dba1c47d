// Stand-in for the front program's plug-in API (not the real thing): the terminal group members the coperto plug-in reads.
using Brarovo.Front.Api.Data.Organization.Sections;

namespace Brarovo.Front.Api.Data.Organization
{
    public partial interface ITerminalsGroup
    {
        string Name { get; }
        ITable DefaultTable { get; }
    }
}
