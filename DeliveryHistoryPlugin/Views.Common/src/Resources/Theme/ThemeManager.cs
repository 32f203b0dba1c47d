using System;
using System.Windows;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin.Views.Common.Resources.Theme
{
    /// <summary>
    /// Holds the theme the next plug-in window merges into its resources. It does not use
    /// Application.Current: the window runs on its own thread inside the front's process.
    /// </summary>
    public static class ThemeManager
    {
        /// <summary>
        /// The applied theme, or null after <see cref="Clear"/>
        /// </summary>
        public static ResourceDictionary CurrentTheme { get; private set; }

        /// <summary>
        /// Loads the theme dictionary src/Resources/Theme/{themeName}.xaml of this assembly
        /// </summary>
        public static void ApplyTheme(string themeName)
        {
            CurrentTheme = (ResourceDictionary)Application.LoadComponent(new Uri(
                $"/{typeof(ThemeManager).Assembly.GetName().Name};component/src/Resources/Theme/{themeName}.xaml",
                UriKind.Relative));
        }

        public static void Clear()
        {
            CurrentTheme = null;
        }
    }
}
