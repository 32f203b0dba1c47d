// Stand-in for the front program's plug-in API (not the real thing): an item added in an edit session that modifiers can be added to.
namespace Brarovo.Front.Api.Editors.Stubs
{
    public partial interface INewOrderModifiableItemStub
    {
    }
}
