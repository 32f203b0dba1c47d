// Stand-in for the front program's plug-in API (not the real thing): the auto-added products in the in-memory front.
using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Data.Organization;

namespace Brarovo.Front.Api.InMemory
{
    public partial class AutoAdditionSettings : IAutoAdditionSettings
    {
        public AutoAdditionSettings(params Guid[] autoAdditionProductIds)
        {
            AutoAdditionProductIds = autoAdditionProductIds;
        }

        public IReadOnlyCollection<Guid> AutoAdditionProductIds { get; }
    }
}
