// Stand-in for the front program's plug-in API (not the real thing): what changed and the entity as it is after the change.
namespace Brarovo.Front.Api.Data.Common
{
    public partial class EntityChangedEventArgs<T>
    {
        public EntityChangedEventArgs(EntityEventType eventType, T entity)
        {
            EventType = eventType;
            Entity = entity;
        }

        public EntityEventType EventType { get; }
        public T Entity { get; }
    }
}
