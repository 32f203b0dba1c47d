// Stand-in for the front program's plug-in API (not the real thing): the id of an in-memory order type.
using System;

namespace Brarovo.Front.Api.InMemory
{
    public partial class OrderType
    {
        public Guid Id { get; } = Guid.NewGuid();
    }
}
