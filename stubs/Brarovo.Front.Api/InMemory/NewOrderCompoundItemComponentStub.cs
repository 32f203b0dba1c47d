// Stand-in for the front program's plug-in API (not the real thing): a component of a compound item added in an edit session.
using Brarovo.Front.Api.Editors.Stubs;

namespace Brarovo.Front.Api.InMemory
{
    public partial class NewOrderCompoundItemComponentStub : INewOrderCompoundItemComponentStub
    {
        private readonly NewOrderCompoundItemStub compoundItem;
        private readonly bool primary;

        public NewOrderCompoundItemComponentStub(NewOrderCompoundItemStub compoundItem, bool primary)
        {
            this.compoundItem = compoundItem;
            this.primary = primary;
        }

        internal OrderCompoundItemComponent Component =>
            (OrderCompoundItemComponent)(primary ? compoundItem.Item.PrimaryComponent : compoundItem.Item.SecondaryComponent);
    }
}
