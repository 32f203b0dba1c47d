/*
 * Represents one past delivery for display. It takes the order number, date, items, address and
 * sum as given, and builds a command that re-adds the delivery's available items through the
 * supplied callback. It also works out the repeat label and whether anything can be repeated at
 * all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Brarovo.Front.Api.DeliveryHistoryPlugin.Core.Common;
using Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels.Interfaces;
using Brarovo.Front.Api.DeliveryHistoryPlugin.Localization;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels
{
    public class DeliveryModel : IDeliveryModel
    {
        public DeliveryModel(
            int orderNumber, 
            DateTime date, 
            IReadOnlyCollection<IOrderItemModel> orderItems, 
            string deliveryAddress, 
            decimal sum, 
            Action<IOrderItemModel> addOrderItemToDeliveryAction)
        {
            OrderNumber = orderNumber;
            Date = date;
            OrderItems = orderItems;
            DeliveryAddress = deliveryAddress;
            Sum = sum;
            
            // The command works on the delivery passed in as its parameter, not on this instance.
            // It passes each available item to the callback in collection order. It does nothing
            // if that delivery has no items or if no callback was supplied.
            RepeatOrderCommand = new Command<IDeliveryModel>(delivery =>
            {
                if (delivery.OrderItems != null && addOrderItemToDeliveryAction != null)
                {
                    foreach (var item in delivery.OrderItems.Where(i => i.IsAvailable))
                    {
                        addOrderItemToDeliveryAction?.Invoke(item);
                    }
                }
            });

            // When the item collection is null, RepeatMessage stays null and IsAvailable stays
            // false.
            if (orderItems != null)
            {
                int availableItemsCount =
                    orderItems.Count(i => i.IsAvailable);
                // With 3 items of which 2 are available, the label is RepeatFormat filled with 2
                // and 3. An empty collection counts as all available and gets RepeatAll, but
                // IsAvailable is still false because the available count is 0.
                RepeatMessage = orderItems.All(i => i.IsAvailable)
                    ? UIResources.RepeatAll
                    : string.Format(UIResources.RepeatFormat, availableItemsCount, orderItems.Count);
                IsAvailable = availableItemsCount > 0;
            }
        }

        public int OrderNumber { get; }

        public DateTime Date { get; }

        public IReadOnlyCollection<IOrderItemModel> OrderItems { get; }

        public string DeliveryAddress { get; }

        public decimal Sum { get; }
        
        public string RepeatMessage { get; }

        public bool IsAvailable { get; }
        
        public ICommand RepeatOrderCommand { get; }
    }
}
