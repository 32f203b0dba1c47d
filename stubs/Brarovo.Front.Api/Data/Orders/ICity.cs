// Stand-in for the front program's plug-in API (not the real thing): a city.
namespace Brarovo.Front.Api.Data.Orders
{
    public partial interface ICity
    {
        string Name { get; }
    }
}
