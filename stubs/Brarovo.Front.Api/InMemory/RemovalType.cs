// Stand-in for the front program's plug-in API (not the real thing): a removal type of the in-memory front.
using Brarovo.Front.Api.Data.Orders;

namespace Brarovo.Front.Api.InMemory
{
    public partial class RemovalType : IRemovalType
    {
        public RemovalType(string name, WriteoffType writeoffType, bool isActive)
        {
            Name = name;
            WriteoffType = writeoffType;
            IsActive = isActive;
        }

        public string Name { get; }
        public WriteoffType WriteoffType { get; }
        public bool IsActive { get; }
    }
}
