// Stand-in for the front program's plug-in API (not the real thing): the popups the coperto plug-in shows.
using System.Collections.Generic;

namespace Brarovo.Front.Api.UI
{
    public partial interface IViewManager
    {
        void ShowOkPopup(string title, string text, string buttonText = null);
        void ShowErrorPopup(string text);
        /// <summary>Returns the chosen index, or -1 when cancelled.</summary>
        int ShowChooserPopup(string title, IReadOnlyList<string> items, int selectedIndex, ButtonWidth buttonWidth, string subtitle);
        /// <summary>Returns the quantities in the order of the items, or null when cancelled.</summary>
        IReadOnlyCollection<int> ShowQuantityChangerPopup(string title, string text, int minimalTotal, int maximalTotal,
            IReadOnlyCollection<(string name, int quantity, int minimalQuantity, int maximalQuantity)> items);
    }
}
