// Stand-in for the front program's plug-in API (not the real thing): a change of a front entity; other plug-ins' partial files add its members.
namespace Brarovo.Front.Api.Data.Common
{
    public partial class EntityChangedEventArgs<T>
    {
    }
}
