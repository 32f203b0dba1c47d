// Stand-in for the front program's plug-in API (not the real thing): a delivery address of the in-memory front.
using Brarovo.Front.Api.Data.Orders;

namespace Brarovo.Front.Api.InMemory
{
    public partial class Address : IAddress
    {
        public IStreet Street { get; set; }
        public string House { get; set; }
        public string Building { get; set; }
        public string Index { get; set; }
        public string Line1 { get; set; }
        public string Entrance { get; set; }
    }
}
