// Stand-in for the front program's plug-in API (not the real thing): the section an in-memory table stands in.
using Brarovo.Front.Api.Data.Organization.Sections;

namespace Brarovo.Front.Api.InMemory
{
    public partial class Table
    {
        public IRestaurantSection RestaurantSection { get; set; }
    }
}
