// Stand-in for the front program's plug-in API (not the real thing): the write-off given when printed items are deleted.
namespace Brarovo.Front.Api.Data.Orders
{
    public partial class WriteoffOptions
    {
        private WriteoffOptions(IRemovalType removalType, bool writeoff)
        {
            RemovalType = removalType;
            Writeoff = writeoff;
        }

        public IRemovalType RemovalType { get; }
        public bool Writeoff { get; }

        public static WriteoffOptions WithoutWriteoff(IRemovalType removalType) => new WriteoffOptions(removalType, false);
    }
}
