// Stand-in for the front program's plug-in API (not the real thing): a restaurant section of the in-memory front with its tables.
using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Data.Organization.Sections;

namespace Brarovo.Front.Api.InMemory
{
    public partial class RestaurantSection : IRestaurantSection
    {
        private readonly List<ITable> tables = new List<ITable>();

        public RestaurantSection(string name, IEnumerable<ITable> tables)
        {
            Name = name;
            this.tables.AddRange(tables);
        }

        public Guid Id { get; } = Guid.NewGuid();
        public string Name { get; }
        public IEnumerable<ITable> Tables => tables;
    }
}
