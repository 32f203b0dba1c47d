/*
 * Extension methods the middlewares use to buffer request and response bodies for logging, fetch
 * the CallContext stored in HttpContext.Items, and read correlation, timeout and trn-prefixed
 * headers. The body helpers swap in memory streams so data can be read twice without being lost to
 * the rest of the pipeline.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using JetBrains.Annotations;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Primitives;
using galveRio.Common.Contracts;
using galveRio.Service.Middlewares;

namespace galveRio.Service
{
    public static class HttpContextHelper
    {
        /// <summary>
        /// Reads the whole body regardless of bodyMaxLength; the limit only trims the returned
        /// string, e.g. 1000 on a 2500-character body returns the first 1000 characters.
        /// </summary>
        public static async Task<string> GetRequestBody(this HttpContext context, int? bodyMaxLength = null)
        {
            var injectedRequestStream = new MemoryStream();
            using (var bodyReader = new StreamReader(context.Request.Body))
            {
                var requestBodyString = await bodyReader.ReadToEndAsync();
                var bytesToWrite = Encoding.UTF8.GetBytes(requestBodyString);
                await injectedRequestStream.WriteAsync(bytesToWrite, 0, bytesToWrite.Length);
                injectedRequestStream.Seek(0, SeekOrigin.Begin);
                // Disposing the reader closes the original stream, so the rewound copy has to
                // replace it for model binding to read the body again.
                context.Request.Body = injectedRequestStream;

                if (bodyMaxLength != null)
                {
                    var capacity = Math.Min(bodyMaxLength.Value, requestBodyString.Length);
                    return requestBodyString.Substring(0, capacity);
                }

                return requestBodyString;
            }
        }

        /// <summary>
        /// Runs the rest of the pipeline through next while the response writes into a buffer, then
        /// copies everything to the real stream and returns at most bodyMaxLength characters for
        /// logging.
        /// </summary>
        public static async Task<string> GetResponseBody(this HttpContext context, RequestDelegate next, int? bodyMaxLength = null)
        {
            // A 204 status already set on entry returns null without running next.
            if (context.Response.StatusCode == StatusCodes.Status204NoContent)
            {
                return null;
            }

            var originalBodyStream = context.Response.Body;
            using (var responseBody = new MemoryStream())
            {
                context.Response.Body = responseBody;
                try
                {
                    await next(context);

                    if (context.Response.StatusCode == StatusCodes.Status204NoContent)
                    {
                        return null;
                    }
                }
                catch
                {
                    // Restores the real stream before rethrowing so an upstream exception handler
                    // writes to the client, not to the discarded buffer.
                    context.Response.Body = originalBodyStream;
                    throw;
                }

                context.Response.Body.Seek(0, SeekOrigin.Begin);
                var responseReader = new StreamReader(context.Response.Body);
                var bodyReadLength = (int)context.Response.Body.Length;
                if (bodyMaxLength != null)
                {
                    bodyReadLength = (int)Math.Min(bodyMaxLength.Value, context.Response.Body.Length);
                }

                var logBuffer = new char[bodyReadLength];
                await responseReader.ReadAsync(logBuffer, 0, bodyReadLength);
                // Rewinds again after reading the log slice so CopyToAsync sends the full
                // response, not just the remainder.
                context.Response.Body.Seek(0, SeekOrigin.Begin);
                await responseBody.CopyToAsync(originalBodyStream);
                context.Response.Body = originalBodyStream;
                return new string(logBuffer);
            }
        }

        [NotNull]
        public static CallContext GetCallContext(this HttpContext context)
        {
            // Three failures are told apart: a missing key, as when CallContextMiddleware has not
            // run for this request, a null value, or a value of another type.
            if (!context.Items.TryGetValue(CallContextMiddleware.CallContextItemsKey, out var callContext))
            {
                throw new KeyNotFoundException("HttpContext.Items doesn't contain key " + CallContextMiddleware.CallContextItemsKey);
            }

            if (callContext == null)
            {
                throw new NullReferenceException("HttpContext.Items contains key " +
                                                 CallContextMiddleware.CallContextItemsKey +
                                                 ", but it has null value.");
            }

            var result = callContext as CallContext;
            if (result == null)
            {
                throw new InvalidCastException("HttpContext.Items value by key " +
                                               CallContextMiddleware.CallContextItemsKey +
                                               " type mismatch: " +
                                               $"expected type = {typeof(CallContext)}, " +
                                               $"actual type = {callContext?.GetType().Name}.");
            }

            return result;
        }

        [NotNull]
        public static Call<T> CreateCall<T>(this HttpContext httpContext, T request) where T : class
        {
            return new Call<T>(httpContext.GetCallContext(), request);
        }

        /// <summary>
        /// The values of the TrnCorrelationId header, or none.
        /// </summary>
        public static StringValues GetCorrelationId(this IHeaderDictionary headers)
        {
            return headers.TryGetValue(TransportConstants.Headers.CorrelationId, out var value) ? value : StringValues.Empty;
        }

        [CanBeNull]
        public static string GetFirstHeaderValue(this HttpContext context, string headerName)
        {
            // A missing header leaves headerValues empty, so the result is null.
            context.Request.Headers.TryGetValue(headerName, out var headerValues);
            return headerValues.FirstOrDefault();
        }

        /// <summary>
        /// Re-adds an existing TrnCallTimeout header under that exact spelling with the same
        /// values; an absent header is left alone.
        /// </summary>
        public static void TryNormalizeTimeoutHeader(this HttpContext context)
        {
            if (context.Request.Headers.TryGetValue("TrnCallTimeout", out var timeOutHeader))
            {
                context.Request.Headers.Remove("TrnCallTimeout");
                context.Request.Headers.Add("TrnCallTimeout", timeOutHeader);
            }
        }

        [NotNull]
        public static IDictionary<string, string> GetRequestHeaders(this HttpContext context)
        {
            // Keeps headers whose names start with "trn" in any case; a multi-valued header
            // becomes one comma-joined string, and lookups in the result ignore case.
            return context.Request.Headers
                .Where(h => h.Key.StartsWith("trn", true, System.Globalization.CultureInfo.InvariantCulture))
                .ToDictionary(v => v.Key, v => v.Value.ToString(), StringComparer.OrdinalIgnoreCase);
        }
    }
}
