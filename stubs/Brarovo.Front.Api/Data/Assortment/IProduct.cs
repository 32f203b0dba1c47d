// Stand-in for the front program's plug-in API (not the real thing): a product of the menu.
using System;

namespace Brarovo.Front.Api.Data.Assortment
{
    public partial interface IProduct
    {
        Guid Id { get; }
    }
}
