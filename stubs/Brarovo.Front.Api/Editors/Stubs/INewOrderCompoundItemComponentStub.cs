// Stand-in for the front program's plug-in API (not the real thing): a component of a compound item added in an edit session.
namespace Brarovo.Front.Api.Editors.Stubs
{
    public partial interface INewOrderCompoundItemComponentStub : INewOrderModifiableItemStub
    {
    }
}
