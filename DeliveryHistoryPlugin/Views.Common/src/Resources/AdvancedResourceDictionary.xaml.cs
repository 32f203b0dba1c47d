using System.Windows;
using Brarovo.Front.Api.DeliveryHistoryPlugin.Views.Common.Resources.Theme;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin.Views.Common.Resources
{
    /// <summary>
    /// The plug-in window's resources: the current theme and the views of the view models
    /// </summary>
    public partial class AdvancedResourceDictionary : ResourceDictionary
    {
        public AdvancedResourceDictionary()
        {
            // The theme applied before the window was created is merged, so the views resolve
            // their brushes against it.
            if (ThemeManager.CurrentTheme != null)
            {
                MergedDictionaries.Add(ThemeManager.CurrentTheme);
            }
            InitializeComponent();
        }

        /// <summary>
        /// Drops the merged theme
        /// </summary>
        public void ResetCache()
        {
            MergedDictionaries.Clear();
        }
    }
}
