// Stand-in for the front program's plug-in API (not the real thing): the product members the coperto plug-in reads.
namespace Brarovo.Front.Api.Data.Assortment
{
    public partial interface IProduct
    {
        string Name { get; }
        ProductType Type { get; }
        IRateSchedule RateSchedule { get; }
        bool IsActive { get; }
    }
}
