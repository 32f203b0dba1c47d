// Stand-in for the front program's plug-in API (not the real thing): a product group of the in-memory front.
using System;
using Brarovo.Front.Api.Data.Assortment;

namespace Brarovo.Front.Api.InMemory
{
    public partial class ProductGroup : IProductGroup
    {
        public ProductGroup(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; }
    }
}
