// Stand-in for the front program's plug-in API (not the real thing): the kind of an entity change.
namespace Brarovo.Front.Api.Data.Common
{
    public enum EntityEventType
    {
        OnInsert,
        OnUpdate,
        OnRemove
    }
}
