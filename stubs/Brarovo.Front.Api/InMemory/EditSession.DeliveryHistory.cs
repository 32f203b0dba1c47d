// Stand-in for the front program's plug-in API (not the real thing): the edit operations that add compound items and modifiers; like the others they are recorded and applied on submit.
using System;
using System.Linq;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Editors.Stubs;
using Brarovo.Front.Api.Exceptions;

namespace Brarovo.Front.Api.InMemory
{
    public partial class EditSession
    {
        public INewOrderCompoundItemStub AddOrderCompoundItem(decimal amount, ICompoundItemTemplate template, IProduct primaryProduct, IProduct secondaryProduct,
            IOrder order, IOrderGuestItem guest, IProductSize productSize)
        {
            CheckAmount(amount);
            var stub = new NewOrderCompoundItemStub(secondaryProduct != null);
            Record(order, (current, items) =>
            {
                var inactive = new[] { primaryProduct, secondaryProduct }.FirstOrDefault(p => p != null && !p.IsActive);
                if (inactive != null)
                    throw new CannotAddInactiveProductException($"The product “{inactive.Name}” is inactive.");
                if (!current.Guests.Contains(guest))
                    throw new EntityModifiedException($"The guest is no longer in order #{current.Number}.");
                stub.Item = new OrderCompoundItem(template, amount, new OrderCompoundItemComponent(primaryProduct),
                    secondaryProduct == null ? null : new OrderCompoundItemComponent(secondaryProduct))
                {
                    Size = productSize,
                    Guest = guest,
                    ResultSum = new[] { primaryProduct, secondaryProduct }.Where(p => p != null).Average(p => ((Product)p).Price) * amount
                };
                items.Add(stub.Item);
            });
            return stub;
        }

        public void AddOrderModifierItem(decimal amount, IProduct product, IProductGroup productGroup, IOrder order, INewOrderModifiableItemStub orderItem)
        {
            CheckAmount(amount);
            if (!(orderItem is NewOrderProductItemStub || orderItem is NewOrderCompoundItemStub || orderItem is NewOrderCompoundItemComponentStub))
                throw new ArgumentException("The item was not added in this front.", nameof(orderItem));
            Record(order, (current, items) =>
            {
                if (!product.IsActive)
                    throw new CannotAddInactiveProductException($"The product “{product.Name}” is inactive.");
                var modifier = new OrderModifierItem(product, amount, productGroup);
                switch (orderItem)
                {
                    case NewOrderProductItemStub stub:
                        // The item a product stub added is the newest item of its product and guest that the order did not
                        // hold before this session.
                        var item = items.OfType<OrderProductItem>()
                            .LastOrDefault(i => !current.Items.Contains(i) && i.Product == stub.Product && i.Guest == stub.Guest)
                            ?? throw new InvalidOperationException("The item was not added in this session.");
                        item.Modifiers = item.Modifiers.Concat(new[] { modifier }).ToList();
                        break;
                    case NewOrderCompoundItemStub compound:
                        compound.Item.CommonModifiers = compound.Item.CommonModifiers.Concat(new[] { modifier }).ToList();
                        break;
                    case NewOrderCompoundItemComponentStub component:
                        component.Component.Modifiers = component.Component.Modifiers.Concat(new[] { modifier }).ToList();
                        break;
                }
            });
        }
    }
}
