// Stand-in for the front program's plug-in API (not the real thing): a compound item added in an edit session; it points at the item once the session is applied.
using Brarovo.Front.Api.Editors.Stubs;

namespace Brarovo.Front.Api.InMemory
{
    public partial class NewOrderCompoundItemStub : INewOrderCompoundItemStub
    {
        public NewOrderCompoundItemStub(bool hasSecondaryComponent)
        {
            PrimaryComponent = new NewOrderCompoundItemComponentStub(this, true);
            SecondaryComponent = hasSecondaryComponent ? new NewOrderCompoundItemComponentStub(this, false) : null;
        }

        public INewOrderCompoundItemComponentStub PrimaryComponent { get; }
        public INewOrderCompoundItemComponentStub SecondaryComponent { get; }

        internal OrderCompoundItem Item { get; set; }
    }
}
