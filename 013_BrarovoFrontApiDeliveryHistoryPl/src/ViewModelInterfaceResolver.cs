/*
 * Maps each view model type to its interface type. Base view model constructors fill it, and
 * lookups read it.
 */
using System;
using System.Collections.Generic;
using Brarovo.Front.Api.DeliveryHistoryPlugin.Core;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels
{
    public class ViewModelInterfaceResolver : IViewModelInterfaceResolver
    {
        private readonly IDictionary<Type, Type> viewModelToViewModelInterfaceDict =
            new Dictionary<Type, Type>();

        public void Register(Type viewModelType, Type viewModelInterfaceType)
        {
            // The first registration for a type is kept and later ones are ignored. Since every
            // view model construction calls Register, this keeps repeated instances from replacing
            // the mapping.
            if (!viewModelToViewModelInterfaceDict.ContainsKey(viewModelType))
            {
                viewModelToViewModelInterfaceDict[viewModelType] = viewModelInterfaceType;
            }
        }

        public Type GetInterface(Type viewModelType)
        {
            // The dictionary indexer throws KeyNotFoundException for a type that was never
            // registered.
            return viewModelToViewModelInterfaceDict[viewModelType];
        }
    }
}
