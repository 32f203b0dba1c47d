/*
 * Logs each request and response with bodies and masked headers, and records the outcome on a
 * per-request EventLogger. It needs the CallContext stored by CallContextMiddleware, attaches the
 * EventLogger to it for downstream code, and runs the rest of the pipeline inside GetResponseBody
 * so the response can be captured. Failures become a 500, with TransportException details
 * serialized into the body.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using galveRio.Common.Contracts;
using galveRio.Logging;
using galveRio.Logging.Events;
using galveRio.Utils;
using JetBrains.Annotations;
using Microsoft.AspNetCore.Http;

namespace galveRio.Service.Middlewares
{
    public class RequestResponseLoggingMiddleware
    {
        public const string EventLoggerItemsKey = "eventLogger";

        private readonly IEventLoggerFactory eventLoggerFactory;
        private readonly int logBodyMaxLength;
        private readonly string[] logIgnoredPathPrefixes;
        private readonly RequestDelegate next;
        private readonly ILog logger;

        public RequestResponseLoggingMiddleware([NotNull] RequestDelegate next,
                                                 [NotNull] ILog logger,
                                                 [NotNull] IEventLoggerFactory eventLoggerFactory,
                                                 int logBodyMaxLength,
                                                 [NotNull] string[] logIgnoredPathPrefixes)
        {
            this.logBodyMaxLength = logBodyMaxLength;
            this.eventLoggerFactory = eventLoggerFactory ?? throw new ArgumentNullException(nameof(eventLoggerFactory));
            this.logIgnoredPathPrefixes = logIgnoredPathPrefixes ?? throw new ArgumentNullException(nameof(logIgnoredPathPrefixes));
            this.next = next ?? throw new ArgumentNullException(nameof(next));
            this.logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        public async Task Invoke(HttpContext context)
        {
            var requestPath = context.Request.Path;
            // Ignored paths skip logging, event logging and body buffering entirely.
            if (requestPath.HasValue)
            {
                foreach (var prefix in logIgnoredPathPrefixes)
                {
                    if (requestPath.Value.StartsWith(prefix, true, CultureInfo.InvariantCulture))
                    {
                        await next(context);
                        return;
                    }
                }
            }

            // Throws when CallContextMiddleware has not run earlier in the pipeline.
            var callContext = context.GetCallContext();
            // The request path is both the area source and the event name; the logger is disposed
            // when the request finishes, after status and exceptions are set.
            using (var eventLogger = eventLoggerFactory.Create(
                GetRequestArea(context.Request.Path),
                context.Request.Path,
                context.Connection.RemoteIpAddress.ToString(),
                callContext.CorrelationId))
            {
                callContext.SetEventLogger(eventLogger);

                // Buffers the request body and puts a rewound copy back, so controllers can still
                // bind it.
                var body = await context.GetRequestBody(logBodyMaxLength);
                var formattedBody = FormatBody(body);
                var headersString = GetHeadersForLogging(context.Request.Headers);
                logger.Info($"Executing action by uri {context.Request.Path}. " +
                            $"Method: {context.Request.Method}. " +
                            $"Headers: {headersString}. " +
                            $"Request:{formattedBody}.");

                try
                {
                    // Runs the controllers via next; returns null for 204, which FormatBody logs
                    // as " <void>".
                    body = await context.GetResponseBody(next, logBodyMaxLength);
                    var formattedResponse = FormatBody(body);
                    var responseHeadersString = GetHeadersForLogging(context.Response.Headers);
                    var actionResultLogMessage = $"Action by uri {context.Request.Path} executed. " +
                                                 $"Code: {context.Response.StatusCode}. " +
                                                 $"Headers: {responseHeadersString}. " +
                                                 $"Response:{formattedResponse}";
                    logger.Info(actionResultLogMessage);

                    // Any status outside 200–299, e.g. a 404 from InternalApiFilter, is recorded
                    // as a failure even though nothing was thrown.
                    if (context.Response.StatusCode < 200 || context.Response.StatusCode > 299)
                    {
                        eventLogger.SetException(new HttpRequestException($"Bad http code: {context.Response.StatusCode}"));
                    }
                }
                catch (Exception e)
                {
                    // By now GetResponseBody has restored the real response stream, so
                    // HandleException writes to the client.
                    await HandleException(eventLogger, context, e);
                }
            }
        }

        /// <summary>
        /// Marks the event failed and turns the response into a 500; only a TransportException gets
        /// a TrnExceptionType header of "FullName, AssemblyName" and its JSON form as body, other
        /// exceptions leave the body empty.
        /// </summary>
        protected virtual async Task HandleException(EventLogger eventLogger, HttpContext httpContext, Exception exc)
        {
            eventLogger.SetException(exc);

            // Discards headers, status and any buffered body left by the failed action.
            httpContext.Response.Clear();
            httpContext.Response.ContentType = "application/json";
            httpContext.Response.StatusCode = StatusCodes.Status500InternalServerError;

            if (exc is TransportException)
            {
                var serverExceptionType = exc.GetType();
                var serverExceptionTypeFullName = serverExceptionType.FullName + ", " + serverExceptionType.Assembly.GetName().Name;
                httpContext.Response.Headers.Add("TrnExceptionType", serverExceptionTypeFullName);

                await httpContext.Response.WriteAsync(exc.ToJson());
            }
            else
            {
                await Task.CompletedTask;
            }
        }

        private string FormatBody(string body)
        {
            // Puts a non-empty body on its own line after "Request:" or "Response:"; empty or null
            // shows " <void>".
            return string.IsNullOrEmpty(body) ? " <void>" : Environment.NewLine + body;
        }

        [NotNull]
        private static string GetRequestArea(string httpRequestPath)
        {
            // Case-insensitive: "/API/orders/get" gives "trnHttp", while "/api" alone (the mex
            // route) and "/warmup" give "undefinedHttp".
            if (httpRequestPath.ToLowerInvariant().Contains("/api/"))
            {
                return "trnHttp";
            }

            return "undefinedHttp";
        }

        private string GetHeadersForLogging([NotNull] IHeaderDictionary headers)
        {
            if (headers == null)
            {
                throw new ArgumentNullException(nameof(headers));
            }

            // Entries are "Name: value" joined by commas; values of headers matched by
            // IsSensitiveHeader appear as "***".
            var headerStrings = headers.Select(h => h.Key + ": " + (IsSensitiveHeader(h.Key) ? "***" : h.Value.ToString()));
            return string.Join(",", headerStrings);
        }

        private static bool IsSensitiveHeader(string name)
        {
            return string.Equals(name, "Authorization", StringComparison.OrdinalIgnoreCase)
                   || string.Equals(name, "Proxy-Authorization", StringComparison.OrdinalIgnoreCase)
                   || string.Equals(name, "Cookie", StringComparison.OrdinalIgnoreCase)
                   || string.Equals(name, "Set-Cookie", StringComparison.OrdinalIgnoreCase);
        }
    }
}
