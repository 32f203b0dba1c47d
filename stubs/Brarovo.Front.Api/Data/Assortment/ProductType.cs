// Stand-in for the front program's plug-in API (not the real thing): the kind of a product.
namespace Brarovo.Front.Api.Data.Assortment
{
    public enum ProductType
    {
        DISH,
        SERVICE
    }
}
