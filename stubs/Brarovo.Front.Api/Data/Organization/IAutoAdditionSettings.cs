// Stand-in for the front program's plug-in API (not the real thing): the products the front adds to orders by itself.
using System;
using System.Collections.Generic;

namespace Brarovo.Front.Api.Data.Organization
{
    public partial interface IAutoAdditionSettings
    {
        IReadOnlyCollection<Guid> AutoAdditionProductIds { get; }
    }
}
