// Stand-in for the front program's plug-in API (not the real thing): a product item added in an edit session and not submitted yet.
namespace Brarovo.Front.Api.Editors.Stubs
{
    public partial interface INewOrderProductItemStub
    {
    }
}
