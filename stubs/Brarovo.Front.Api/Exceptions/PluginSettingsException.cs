// Stand-in for the front program's plug-in API (not the real thing): the plug-in's settings are wrong.
using System;

namespace Brarovo.Front.Api.Exceptions
{
    public partial class PluginSettingsException : Exception
    {
        public PluginSettingsException(string message) : base(message)
        {
        }
    }
}
