// Stand-in for the front program's plug-in API (not the real thing): helpers over the view manager.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Front.Api.UI;

namespace Brarovo.Front.Api.Extensions
{
    public static partial class ViewManagerExtensions
    {
        /// <summary>Shows the items by their text; returns the one chosen, or the default when cancelled.</summary>
        public static T ShowChooserPopup<T>(this IViewManager viewManager, string title, IReadOnlyList<T> items, Func<T, string> text)
        {
            var index = viewManager.ShowChooserPopup(title, items.Select(text).ToList(), -1, ButtonWidth.Normal, null);
            return index < 0 ? default(T) : items[index];
        }
    }
}
