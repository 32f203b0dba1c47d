// Stand-in for the front program's plug-in API (not the real thing): a compound item template of the in-memory front.
using System;
using Brarovo.Front.Api.Data.Assortment;

namespace Brarovo.Front.Api.InMemory
{
    public partial class CompoundItemTemplate : ICompoundItemTemplate
    {
        public CompoundItemTemplate(Guid id, string name)
        {
            Id = id;
            Name = name;
        }

        public Guid Id { get; }
        public string Name { get; }
    }
}
