// Stand-in for the front program's plug-in API (not the real thing): a new product item takes modifiers.
namespace Brarovo.Front.Api.Editors.Stubs
{
    public partial interface INewOrderProductItemStub : INewOrderModifiableItemStub
    {
    }
}
