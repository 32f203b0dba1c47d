/*
 * Derives a call timeout and correlation id from request headers, builds a CallContext and stores
 * it in HttpContext.Items under CallContextItemsKey before calling the next middleware. Paths
 * matching logIgnoredPathPrefixes get the same context but no timeout warnings.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using JetBrains.Annotations;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Primitives;
using galveRio.Common.Contracts;
using galveRio.Logging.Events;
using galveRio.Logging;

namespace galveRio.Service.Middlewares
{
    public class CallContextMiddleware
    {
        public const string CallContextItemsKey = "callContext";

        /// <summary>
        /// Used when TrnCallTimeout is missing, blank or unparsable.
        /// </summary>
        public static readonly TimeSpan DefaultTimeout = TimeSpan.FromSeconds(5);

        private readonly RequestDelegate next;
        private readonly ILog logger;
        private readonly string[] logIgnoredPathPrefixes;

        public CallContextMiddleware([NotNull] RequestDelegate next, [NotNull] ILog logger, [NotNull] string[] logIgnoredPathPrefixes)
        {
            this.next = next ?? throw new ArgumentNullException(nameof(next));
            this.logger = logger ?? throw new ArgumentNullException(nameof(logger));
            this.logIgnoredPathPrefixes = logIgnoredPathPrefixes ?? throw new ArgumentNullException(nameof(logIgnoredPathPrefixes));
        }

        public async Task Invoke(HttpContext context)
        {
            var timeout = DefaultTimeout;

            context.TryNormalizeTimeoutHeader();
            var timeOutRawHeader = context.GetFirstHeaderValue("TrnCallTimeout");
            var requestPathIgnored = false;

            if(context.Request.Path.HasValue)
            {
                // Prefix match ignores case, e.g. "/health" matches "/Health/live".
                foreach (var prefix in logIgnoredPathPrefixes)
                {
                    if (context.Request.Path.Value.StartsWith(prefix, true, CultureInfo.InvariantCulture))
                    {
                        requestPathIgnored = true;
                        break;
                    }
                }
            }

            if (!string.IsNullOrWhiteSpace(timeOutRawHeader))
            {
                // TimeSpan formats apply: "00:00:10" is ten seconds, while a bare "10" is ten
                // days; a failed parse leaves timeout at zero, hence the reset.
                if (!TimeSpan.TryParse(timeOutRawHeader, out timeout))
                {
                    timeout = DefaultTimeout;
                    if (!requestPathIgnored)
                    {
                        logger.Warn($"Unable to parse call timeout header value {timeOutRawHeader}, setting default value to {DefaultTimeout}");
                    }
                }
            }
            else
            {
                if (!requestPathIgnored)
                {
                    logger.Warn($"Timeout header hasn't been set, setting default value to {DefaultTimeout}");
                }
            }

            // A parsed zero or negative value such as "00:00:00" makes the CallContext constructor
            // throw.
            var callContext = new CallContext(GetOrCreateCorrelationId(context), timeout, context.GetRequestHeaders());
            // Add throws if the key is already present, so this middleware must run once per
            // request.
            context.Items.Add(CallContextItemsKey, callContext);
            await next(context);
        }

        /// <summary>
        /// Takes the first TrnCorrelationId header value when it parses as a Guid; otherwise a new
        /// Guid is used, with a warning only when the header was present but unparsable.
        /// </summary>
        private Guid GetOrCreateCorrelationId(HttpContext context)
        {
            var correlationId = Guid.NewGuid();

            var correlationIdValue = context.Request.Headers
                                            .GetCorrelationId()
                                            .FirstOrDefault();

            if (correlationIdValue == null)
            {
                return correlationId;
            }

            // A failed TryParse sets correlationId to Guid.Empty, so a fresh one is generated
            // again.
            if (!Guid.TryParse(correlationIdValue, out correlationId))
            {
                correlationId = Guid.NewGuid();
                logger.Warn($"CorrelationId key [TrnCorrelationId] was found in request headers and has value = {correlationIdValue}. But this value can't be parsed as Guid. New valid correlationId will be generated.");
            }

            return correlationId;
        }
    }
}
