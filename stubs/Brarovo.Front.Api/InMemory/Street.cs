// Stand-in for the front program's plug-in API (not the real thing): a street of the in-memory front.
using System;
using Brarovo.Front.Api.Data.Orders;

namespace Brarovo.Front.Api.InMemory
{
    public partial class Street : IStreet
    {
        public Street(Guid id, string name, ICity city)
        {
            Id = id;
            Name = name;
            City = city ?? throw new ArgumentNullException(nameof(city));
        }

        public Guid Id { get; }
        public string Name { get; }
        public ICity City { get; }
    }
}
