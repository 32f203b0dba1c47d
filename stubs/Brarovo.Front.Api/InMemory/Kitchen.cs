// Stand-in for the front program's plug-in API (not the real thing): a kitchen of the in-memory front.
using System;
using Brarovo.Front.Api.Data.Kitchen;

namespace Brarovo.Front.Api.InMemory
{
    public partial class Kitchen : IKitchen
    {
        public Guid Id { get; } = Guid.NewGuid();
    }
}
