// Stand-in for the front program's plug-in API (not the real thing): a product item added in an edit session; its amount may still change before the session is submitted.
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Editors.Stubs;

namespace Brarovo.Front.Api.InMemory
{
    public partial class NewOrderProductItemStub : INewOrderProductItemStub
    {
        public NewOrderProductItemStub(IProduct product, decimal amount, IOrderGuestItem guest)
        {
            Product = product;
            Amount = amount;
            Guest = guest;
        }

        public IProduct Product { get; }
        public decimal Amount { get; internal set; }
        public IOrderGuestItem Guest { get; }
    }
}
