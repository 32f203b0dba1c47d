// Stand-in for the front program's plug-in API (not the real thing): a product tag group of the in-memory front.
using Brarovo.Front.Api.Data.Assortment;

namespace Brarovo.Front.Api.InMemory
{
    public partial class ProductTagGroup : IProductTagGroup
    {
        public ProductTagGroup(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
