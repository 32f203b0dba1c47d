// Stand-in for the front program's plug-in API (not the real thing): a terminal group.
using System;

namespace Brarovo.Front.Api.Data.Organization
{
    public partial interface ITerminalsGroup
    {
        Guid Id { get; }
    }
}
