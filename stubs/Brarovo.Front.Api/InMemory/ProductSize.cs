// Stand-in for the front program's plug-in API (not the real thing): a product size of the in-memory front.
using System;
using Brarovo.Front.Api.Data.Assortment;

namespace Brarovo.Front.Api.InMemory
{
    public partial class ProductSize : IProductSize
    {
        public ProductSize(Guid id, string name)
        {
            Id = id;
            Name = name;
        }

        public Guid Id { get; }
        public string Name { get; }
    }
}
