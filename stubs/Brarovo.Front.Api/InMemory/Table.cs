// Stand-in for the front program's plug-in API (not the real thing): a table of the in-memory front.
using System;
using Brarovo.Front.Api.Data.Organization.Sections;

namespace Brarovo.Front.Api.InMemory
{
    public partial class Table : ITable
    {
        public Table(int number, string name)
        {
            Number = number;
            Name = name;
        }

        public Guid Id { get; } = Guid.NewGuid();
        public int Number { get; }
        public string Name { get; }
    }
}
