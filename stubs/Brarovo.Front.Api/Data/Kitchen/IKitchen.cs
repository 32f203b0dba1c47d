// Stand-in for the front program's plug-in API (not the real thing): a kitchen (production place) that cooks dishes.
using System;

namespace Brarovo.Front.Api.Data.Kitchen
{
    public partial interface IKitchen
    {
        Guid Id { get; }
    }
}
