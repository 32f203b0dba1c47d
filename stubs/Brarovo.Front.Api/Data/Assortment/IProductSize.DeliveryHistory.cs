// Stand-in for the front program's plug-in API (not the real thing): the size members the delivery history plug-in reads.
using System;

namespace Brarovo.Front.Api.Data.Assortment
{
    public partial interface IProductSize
    {
        Guid Id { get; }
        string Name { get; }
    }
}
