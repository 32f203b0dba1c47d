/*
 * Builds the display strings for order items, modifiers and compound components. These strings are
 * combined into the MultiString texts.
 */
using System.Collections.Generic;
using Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels.Interfaces;
using System.Linq;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels
{
    internal static class ModelsExtensions
    {
        internal static string FullName(this IOrderItemModel item)
        {
            // An amount of 1 is left out, and a missing size adds nothing. For example, amount 2,
            // name "Tea" and size "Big" give "2 x Tea Big".
            return (item.Amount == 1 ? "" : item.Amount.ToString() + " x ") +
                   item.Name +
                   ((item.ProductSize == null) ? "" : " " + item.ProductSize.Name);
        }

        internal static string MultiString(this IEnumerable<IModifierModel> modifiers)
        {
            // Each modifier goes on a new line indented by three spaces. A null sequence gives an
            // empty string.
            return modifiers != null
                ? string.Join("", modifiers.Select(m => "\n   " + m.FullName()))
                : "";
        }

        internal static string FullName(this IModifierModel m)
        {
            return (m.Amount == 1 ? "" : m.Amount.ToString() + " x ") + m.Name;
        }

        internal static string MultiString(this ICompoundOrderItemComponentModel component)
        {
            // A null component gives an empty string. A component with null modifiers gives only a
            // newline and its name.
            return component != null
                ? "\n" + component.Name + component.Modifiers.MultiString()
                : "";
        }
    }
}
