/*
 * Abstract base for MVC action filters tied to a listening port. It keeps the port settings and a
 * logger for subclasses, which decide what to do with each request in OnActionExecuting and
 * OnActionExecuted.
 */
using System;
using galveRio.Logging;
using JetBrains.Annotations;
using Microsoft.AspNetCore.Mvc.Filters;

namespace galveRio.Service.Filters
{
    /// <summary>
    /// Базовый класс для фильтров запросов к сервисам, вешаются на порт
    /// </summary>
    public abstract class PortsFilter: IActionFilter
    {
        #region Attrs

        [NotNull]
        protected readonly MultiPortsArgs args;

        [NotNull]
        protected readonly ILog log;

        #endregion Attrs


        protected PortsFilter([NotNull] MultiPortsArgs args, [NotNull] ILog log)
        {
            // Null arguments fail at construction, so subclasses can use args and log without
            // checking them.
            this.args = args ?? throw new ArgumentNullException(nameof(args));
            this.log = log ?? throw new ArgumentNullException(nameof(log));
        }


        public abstract void OnActionExecuting(ActionExecutingContext context);

        public abstract void OnActionExecuted(ActionExecutedContext context);
    }
}
