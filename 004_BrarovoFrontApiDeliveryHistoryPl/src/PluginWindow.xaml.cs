using System;
using System.Diagnostics.CodeAnalysis;

using Brarovo.Front.Api.DeliveryHistoryPlugin.Views.Common.Resources;
using Brarovo.Front.Api.DeliveryHistoryPlugin.Views.Common.Resources.Theme;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin.Views
{
    /// <summary>
    /// Plugin UI window
    /// </summary>
    public partial class PluginWindow
    {
        /// <summary>
        /// Window resources
        /// </summary>
        public new AdvancedResourceDictionary Resources => (AdvancedResourceDictionary)base.Resources;

        /// <summary>
        /// Plugin UI window
        /// </summary>
        [SuppressMessage("ReSharper", "VirtualMemberCallInConstructor")]
        public PluginWindow()
        {
            // The dark theme is applied before InitializeComponent so resources loaded by the XAML
            // resolve against it.
            ThemeManager.ApplyTheme("DefaultTheme.Dark");
            InitializeComponent();
        }

        /// <summary>
        /// Dispose and clear
        /// </summary>
        /// <param name="e">event args</param>
        protected override void OnClosed(EventArgs e)
        {
            // Resource cache and theme are cleared after the base close handling, so the window no
            // longer needs them.
            base.OnClosed(e);

            Resources.ResetCache();
            ThemeManager.Clear();
        }
    }
}
