// Stand-in for the front program's plug-in API (not the real thing): a street.
using System;

namespace Brarovo.Front.Api.Data.Orders
{
    public partial interface IStreet
    {
        Guid Id { get; }
        string Name { get; }
        ICity City { get; }
    }
}
