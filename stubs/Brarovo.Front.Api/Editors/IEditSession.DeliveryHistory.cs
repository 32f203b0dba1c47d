// Stand-in for the front program's plug-in API (not the real thing): the edit operations the delivery history plug-in calls to add an earlier item again.
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Editors.Stubs;

namespace Brarovo.Front.Api.Editors
{
    public partial interface IEditSession
    {
        /// <summary>Adds a compound item; <paramref name="secondaryProduct"/> is null for an item of one component.</summary>
        INewOrderCompoundItemStub AddOrderCompoundItem(decimal amount, ICompoundItemTemplate template, IProduct primaryProduct, IProduct secondaryProduct,
            IOrder order, IOrderGuestItem guest, IProductSize productSize);

        void AddOrderModifierItem(decimal amount, IProduct product, IProductGroup productGroup, IOrder order, INewOrderModifiableItemStub orderItem);
    }
}
