// Stand-in for the front program's plug-in API (not the real thing): the section a table stands in, which the KDS balancer plug-in prints.
namespace Brarovo.Front.Api.Data.Organization.Sections
{
    public partial interface ITable
    {
        IRestaurantSection RestaurantSection { get; }
    }
}
