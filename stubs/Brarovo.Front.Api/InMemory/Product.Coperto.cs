// Stand-in for the front program's plug-in API (not the real thing): the menu members of an in-memory product. The front holds one
// instance per product id and changes it in place.
using Brarovo.Front.Api.Data.Assortment;

namespace Brarovo.Front.Api.InMemory
{
    public partial class Product
    {
        public string Name { get; set; }
        public decimal Price { get; set; }
        public ProductType Type { get; set; } = ProductType.DISH;
        public IRateSchedule RateSchedule { get; set; }
        public bool IsActive { get; set; } = true;
    }
}
