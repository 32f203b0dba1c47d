// Stand-in for the front program's plug-in API (not the real thing): the template of a compound item (e.g. a pizza of two halves).
using System;

namespace Brarovo.Front.Api.Data.Assortment
{
    public partial interface ICompoundItemTemplate
    {
        Guid Id { get; }
        string Name { get; }
    }
}
