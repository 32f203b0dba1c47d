/*
 * MVC action filter that hides internal endpoints: an action reached on any local port other than
 * the configured internal one is answered with 404 and a warning.
 */
using galveRio.Logging;
using JetBrains.Annotations;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;

namespace galveRio.Service.Filters
{
    public class InternalApiFilter : PortsFilter
    {
        public InternalApiFilter([NotNull] MultiPortsArgs args, [NotNull] ILog log)
            : base(args, log)
        { }

        public override void OnActionExecuting(ActionExecutingContext context)
        {
            // When InternalPort is null this comparison is always true, so every call is rejected.
            if (context.HttpContext.Connection.LocalPort != args.InternalPort)
            {
                log.Warn("Incorrect internal call. " +
                         $"Action: [{context.HttpContext.Request.Path.Value}], port: [{context.HttpContext.Connection.LocalPort}].");
                context.Result = new NotFoundResult();
            }
        }

        public override void OnActionExecuted(ActionExecutedContext context)
        { }
    }
}
