// Stand-in for the front program's plug-in API (not the real thing): the entity was changed by someone else since it was read.
using System;

namespace Brarovo.Front.Api.Exceptions
{
    public partial class EntityModifiedException : Exception
    {
        public EntityModifiedException(string message) : base(message)
        {
        }
    }
}
