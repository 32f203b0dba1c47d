// Stand-in for the front program's plug-in API (not the real thing): the front's log as plug-ins see it.
using System;

namespace Brarovo.Front.Api
{
    public partial interface ILog
    {
        void Info(string message);
        void Error(string message);
        void Error(string message, Exception exception);
    }
}
