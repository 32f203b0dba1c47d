// Stand-in for the front program's plug-in API (not the real thing): the licence module a plug-in needs.
using System;

namespace Brarovo.Front.Api.Attributes
{
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public partial class PluginLicenseModuleIdAttribute : Attribute
    {
        public PluginLicenseModuleIdAttribute(int moduleId)
        {
            ModuleId = moduleId;
        }

        public int ModuleId { get; }
    }
}
