/*
 * An immutable size with a display name and id. FullName appends the name after the item's name.
 */
using System;
using Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels.Interfaces;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels
{
    public class ProductSize : IProductSize
    {
        public ProductSize(string name, Guid id)
        {
            Name = name;
            Id = id;
        }

        public string Name { get; }
        
        public Guid Id { get; }
    }
}
