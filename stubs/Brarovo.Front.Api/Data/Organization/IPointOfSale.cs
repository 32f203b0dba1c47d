// Stand-in for the front program's plug-in API (not the real thing): a point of sale of the terminal the front runs on.
namespace Brarovo.Front.Api.Data.Organization
{
    public partial interface IPointOfSale
    {
    }
}
