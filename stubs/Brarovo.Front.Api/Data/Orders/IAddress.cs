// Stand-in for the front program's plug-in API (not the real thing): a delivery address.
namespace Brarovo.Front.Api.Data.Orders
{
    public partial interface IAddress
    {
        IStreet Street { get; }
        string House { get; }
        string Building { get; }
        string Index { get; }
        string Line1 { get; }
        string Entrance { get; }
    }
}
