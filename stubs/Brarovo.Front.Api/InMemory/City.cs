// Stand-in for the front program's plug-in API (not the real thing): a city of the in-memory front.
using Brarovo.Front.Api.Data.Orders;

namespace Brarovo.Front.Api.InMemory
{
    public partial class City : ICity
    {
        public City(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
