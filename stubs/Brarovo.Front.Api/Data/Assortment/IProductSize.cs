// Stand-in for the front program's plug-in API (not the real thing): a size of a product, given when an item is added.
namespace Brarovo.Front.Api.Data.Assortment
{
    public partial interface IProductSize
    {
    }
}
