/*
 * Rejects calls to filtered actions that arrive on any local port other than the configured public
 * port. Each such call is logged as a warning and answered with 404 before the action runs.
 */
using System;
using galveRio.Logging;
using JetBrains.Annotations;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;

namespace galveRio.Service.Filters
{
    /// <summary>
    /// Фильтр публичного порта, чтобы к методам не стучались через него.
    /// </summary>
    public class PublicApiFilter : PortsFilter
    {
        #region .ctor

        public PublicApiFilter([NotNull] MultiPortsArgs args, [NotNull] ILog log)
            : base(args, log)
        {
        }

        #endregion .ctor


        public override void OnActionExecuting(ActionExecutingContext context)
        {
            if (context.HttpContext.Connection.LocalPort != args.PublicPort)
            {
                log.Warn(
                    $"Incorrect public call. Action: [{context.HttpContext.Request.Path.Value}], port: [{context.HttpContext.Connection.LocalPort}].");
                // Setting Result in OnActionExecuting short-circuits MVC, so the action body never
                // executes.
                context.Result = new NotFoundResult();
            }
        }


        public override void OnActionExecuted(ActionExecutedContext context)
        {
            // действия нет
        }
    }
}
