/*
 * Times one event and writes a single structured log record for it when disposed. The constructor
 * pushes correlation, instance, service and request-host properties onto the structured log and
 * then starts a stopwatch. While the logger is in use, callers may set the event name once, attach
 * key/value parameters and record an exception. Dispose stops the timer and passes the elapsed
 * milliseconds to an optional callback. It then writes an error record if an exception was set, or
 * an info record otherwise, and finally releases the pushed properties.
 */
using galveRio.Logging;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using JetBrains.Annotations;

namespace galveRio.Logging.Events
{
    /// <summary>
    /// Members reach the log through ToString, so renaming one changes the logged key name.
    /// </summary>
    public enum CommonLoggedParams
    {
        CrmId = 1,
        TerminalGroupId,
        OrderId
    }

    public class EventLogger : IDisposable
    {
        // context vars
        [NotNull] protected IStructuredLog Log { get; }
        protected Guid InstanceId { get; }
        [NotNull] protected string Area { get; }
        [NotNull] protected string ServiceName { get; }
        /// <summary>
        /// Handles returned by TryPushProperty, held until DisposeInternal; disposal uses
        /// null-conditional calls, so a null handle is tolerated.
        /// </summary>
        private readonly IDisposable correlationIdProperty;
        private readonly IDisposable instanceIdProperty;
        private readonly IDisposable serviceNameProperty;
        private readonly IDisposable requestHostProperty;

        // event vars
        private readonly Stopwatch stopwatch = new Stopwatch();
        private readonly DateTime startAt;
        private readonly Guid correlationId;
        private readonly IDictionary<string, string> headers;
        private readonly Action<long> onDuration;

        /// <summary>
        /// Volatile so that a value written by SetException on another thread is seen when Dispose
        /// reads it.
        /// </summary>
        private volatile Exception exception;
        /// <summary>
        /// The default value also serves as the "not yet named" marker that InitEventName checks.
        /// </summary>
        private volatile string eventName = EventNameDefaultValue;

        // получаются в области
        private readonly IDictionary<string, string> loggedMethodParams = new Dictionary<string, string>();

        // log message vars
        protected const string SuccessStatus = "success";
        protected const string ErrorStatus = "error";
        protected const string EventNameDefaultValue = "undefinedEvent";

        public EventLogger(
            [NotNull] IStructuredLog structedLog,
            [NotNull] string serviceName,
            Guid instanceId,
            [NotNull] string area,
            [NotNull] string requestHost,
            Guid correlationId,
            [CanBeNull] IDictionary<string, string> headers = null,
            [CanBeNull] Action<long> onDuration = null)
        {
            if (structedLog == null) throw new ArgumentNullException(nameof(structedLog));
            // Empty strings are rejected here too, with ArgumentNullException rather than
            // ArgumentException.
            if (string.IsNullOrEmpty(serviceName)) throw new ArgumentNullException(nameof(serviceName));
            if (string.IsNullOrEmpty(area)) throw new ArgumentNullException(nameof(area));

            Log = structedLog;
            ServiceName = serviceName;
            InstanceId = instanceId;
            Area = area;

            this.correlationId = correlationId;
            this.headers = headers ?? new Dictionary<string, string>();
            this.onDuration = onDuration;

            // Local time, recorded before the stopwatch starts; it is formatted only when the
            // record is built.
            startAt = DateTime.Now;

            // These properties stay active from construction until DisposeInternal disposes them,
            // so other log writes made in between carry them as well.
            correlationIdProperty = structedLog.TryPushProperty("correlationId", this.correlationId.ToString());
            instanceIdProperty = structedLog.TryPushProperty("instanceId", InstanceId.ToString());
            serviceNameProperty = structedLog.TryPushProperty("serviceName", serviceName);
            requestHostProperty = structedLog.TryPushProperty("requestHost", requestHost);

            stopwatch.Start();
        }

        /// <summary>
        /// Delegates without onDuration, so loggers built this way have no duration callback, then
        /// names the event immediately.
        /// </summary>
        public EventLogger(
            [NotNull] IStructuredLog structedLog,
            [NotNull] string serviceName,
            Guid instanceId,
            [NotNull] string area,
            [NotNull] string eventName,
            [NotNull] string requestHost,
            Guid correlationId,
            [CanBeNull] IDictionary<string, string> headers = null) : this(structedLog, serviceName, instanceId, area, requestHost, correlationId, headers)
        {
            InitEventName(eventName);
        }

        /// <summary>
        /// Log sets in area.
        /// </summary>
        public void AddLoggedParam(CommonLoggedParams name, [NotNull] string value)
        {
            AddLoggedParam(name.ToString(), value);
        }

        public void AddLoggedParam([NotNull] string name, [NotNull] string value)
        {
            if (string.IsNullOrEmpty(name)) throw new ArgumentNullException(nameof(name));
            if (string.IsNullOrEmpty(value)) throw new ArgumentNullException(nameof(value));

            // Dictionary.Add throws ArgumentException on a repeated name, for example adding
            // OrderId twice.
            loggedMethodParams.Add(name, value);
        }


        /// <summary>
        /// Set exception. It will be send about this exception as error in "Dispose".
        /// </summary>
        public void SetException([NotNull] Exception e)
        {
            exception = e ?? throw new ArgumentNullException(nameof(e));
        }

        public Guid GetCorrelationId()
        {
            return correlationId;
        }


        [NotNull]
        public IDictionary<string, string> GetHeaders()
        {
            return headers;
        }

        public void InitEventName([NotNull] string eventName)
        {
            if (string.IsNullOrWhiteSpace(eventName)) throw new ArgumentNullException(nameof(eventName));
            // The name can be set only once: any later call throws, even one with the same value.
            if (this.eventName != EventNameDefaultValue) throw new ArgumentException($"Event name already intialized and has value = {this.eventName}. Current value={eventName} can't be set.");

            this.eventName = eventName;
        }


        public void Dispose()
        {
            DisposeInternal();
        }

        /// <summary>
        /// The record is written before the property handles are disposed, so it is still emitted
        /// while they are active.
        /// </summary>
        private void DisposeInternal()
        {
            stopwatch.Stop();
            var executionInMilliseconds = stopwatch.ElapsedMilliseconds;
            onDuration?.Invoke(executionInMilliseconds);

            if (exception != null)
                Log.ErrorStructured(MessageTemplate, exception, GetPropertyValuesForError(executionInMilliseconds));
            else
                Log.InfoStructured(MessageTemplate, GetPropertyValuesForSuccess(executionInMilliseconds));

            try
            {
                correlationIdProperty?.Dispose();
                instanceIdProperty?.Dispose();
                serviceNameProperty?.Dispose();
                requestHostProperty?.Dispose();
            }
            catch (Exception e)
            {
                // A failure while releasing the handles is logged as fatal and not rethrown, so
                // Dispose itself does not throw for it.
                Log.FatalStructured("{message} {correlationId}", e, "EventLogger: unexpectable error on properties disposing.", correlationId);
            }
        }

        // ********************* Properties ***************************/
        [NotNull] protected string StartAt => GetFormattedDate(startAt);

        [NotNull]
        protected virtual string MessageTemplate
        {
            // Placeholders bind by position to the seven values returned by
            // GetPropertyValuesForError and GetPropertyValuesForSuccess, so an override must keep
            // both in the same order.
            get { return "{status} {area} {eventName} {startAt} {executionTime} {methodParams} {message}"; }
        }




        protected virtual object[] GetPropertyValuesForError(long executionTime) => new object[]
        {
            ErrorStatus,
            Area,
            eventName,
            StartAt,
            executionTime,
            GetLoggedMethodParamsAsStr(),
            $"Event [Area={Area}, Name={eventName}] completed with error."
        };

        protected virtual object[] GetPropertyValuesForSuccess(long executionTime) => new object[]
        {
            SuccessStatus,
            Area,
            eventName,
            StartAt,
            executionTime,
            GetLoggedMethodParamsAsStr(),
            $"Event [Area={Area}, Name={eventName}] completed successfully."
        };


        protected virtual string GetFormattedDate(DateTime dateTime)
        {
            // Seconds precision on a 24-hour clock, with no time-zone marker.
            return dateTime.ToString("yyyy-MM-dd HH:mm:ss");
        }

        protected virtual string GetLoggedMethodParamsAsStr()
        {
            // With no parameters, the methodParams placeholder receives an empty string.
            if (loggedMethodParams.Count == 0)
                return string.Empty;

            var sb = new StringBuilder();
            foreach (var param in loggedMethodParams)
            {
                sb.Append("[");
                sb.Append(param.Key);
                sb.Append("=");
                sb.Append(param.Value);
                // Every entry ends in a comma, including the last; a single parameter OrderId=42
                // yields "[OrderId=42],".
                sb.Append("],");
            }

            return sb.ToString();
        }
    }
}
