/*
 * The plug-in's log offers only warnings and errors, with no debug or info level.
 */
using System;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin.Core
{
    /// <summary>
    /// The plug-in's log
    /// </summary>
    public interface ILogDeliveryHistoryPlugin
    {
        void Warn(string message);

        void Error(string message, Exception exception);
    }
}
