// Stand-in for the front program's plug-in API (not the real thing): a group of products; a modifier is chosen from one.
using System;

namespace Brarovo.Front.Api.Data.Assortment
{
    public partial interface IProductGroup
    {
        Guid Id { get; }
    }
}
