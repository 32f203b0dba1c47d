// Stand-in for the front program's plug-in API (not the real thing): the terminal group of the in-memory front.
using System;
using Brarovo.Front.Api.Data.Organization;

namespace Brarovo.Front.Api.InMemory
{
    public partial class TerminalsGroup : ITerminalsGroup
    {
        public TerminalsGroup(Guid id, string name)
        {
            Id = id;
            Name = name;
        }

        public Guid Id { get; }
        public string Name { get; }
    }
}
