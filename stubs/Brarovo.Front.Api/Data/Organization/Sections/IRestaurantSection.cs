// Stand-in for the front program's plug-in API (not the real thing): a restaurant section (hall) with its tables.
using System;
using System.Collections.Generic;

namespace Brarovo.Front.Api.Data.Organization.Sections
{
    public partial interface IRestaurantSection
    {
        Guid Id { get; }
        string Name { get; }
        IEnumerable<ITable> Tables { get; }
    }
}
