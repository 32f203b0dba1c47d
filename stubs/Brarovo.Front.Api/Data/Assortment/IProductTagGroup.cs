// Stand-in for the front program's plug-in API (not the real thing): a named group of product tags.
namespace Brarovo.Front.Api.Data.Assortment
{
    public partial interface IProductTagGroup
    {
        string Name { get; }
    }
}
