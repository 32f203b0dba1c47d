// Stand-in for the front program's plug-in API (not the real thing): the point of sale of the in-memory front's terminal.
using Brarovo.Front.Api.Data.Organization;

namespace Brarovo.Front.Api.InMemory
{
    public partial class PointOfSale : IPointOfSale
    {
    }
}
