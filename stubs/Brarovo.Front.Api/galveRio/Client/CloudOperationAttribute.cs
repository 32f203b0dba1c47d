// Stand-in for the front program's plug-in API (not the real thing): marks a plug-in method the cloud can call through CloudContext.
using System;

namespace Brarovo.Front.Api.galveRio.Client
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    public partial class CloudOperationAttribute : Attribute
    {
    }
}
