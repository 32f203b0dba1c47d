// Stand-in for the front program's plug-in API (not the real thing): a plug-in's entry class; the front creates it and disposes it on unload.
using System;

namespace Brarovo.Front.Api
{
    public partial interface IFrontPlugin : IDisposable
    {
    }
}
