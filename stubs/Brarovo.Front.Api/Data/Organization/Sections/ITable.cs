// Stand-in for the front program's plug-in API (not the real thing): a table of a restaurant section.
using System;

namespace Brarovo.Front.Api.Data.Organization.Sections
{
    public partial interface ITable
    {
        Guid Id { get; }
        int Number { get; }
        string Name { get; }
    }
}
