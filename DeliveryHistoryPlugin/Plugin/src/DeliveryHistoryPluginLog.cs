/*
 * Forwards the plug-in's warnings and errors unchanged to the log it was given, so the rest of the
 * plug-in depends only on ILogDeliveryHistoryPlugin.
 */
using System;
using Brarovo.Front.Api.DeliveryHistoryPlugin.Core;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin
{
    /// <summary>
    /// The plug-in's log, written to the front's log
    /// </summary>
    internal sealed class DeliveryHistoryPluginLog : ILogDeliveryHistoryPlugin
    {
        private readonly ILog log;

        public DeliveryHistoryPluginLog(ILog log)
        {
            this.log = log;
        }

        public void Warn(string message) => log.Warn(message);

        public void Error(string message, Exception exception) => log.Error(message, exception);
    }
}
