// Stand-in for the front program's plug-in API (not the real thing): a compound item added in an edit session; it takes the common modifiers, its components their own.
namespace Brarovo.Front.Api.Editors.Stubs
{
    public partial interface INewOrderCompoundItemStub : INewOrderModifiableItemStub
    {
        INewOrderCompoundItemComponentStub PrimaryComponent { get; }
        INewOrderCompoundItemComponentStub SecondaryComponent { get; }
    }
}
