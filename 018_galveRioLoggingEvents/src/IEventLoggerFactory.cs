/*
 * Declares how callers obtain EventLogger instances by passing only per-request values such as
 * request host, correlation id and headers. The implementation supplies the remaining constructor
 * arguments.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;

using galveRio.Logging;
// ReSharper disable UnusedMemberInSuper.Global

namespace galveRio.Logging.Events
{
    public interface IEventLoggerFactory
    {
        [NotNull]
        EventLogger Create([NotNull] string area,
            [NotNull] string eventName,
            [NotNull] string requestHost,
            Guid correlationId,
            [CanBeNull] IDictionary<string, string> headers = null);

        /// <summary>
        /// Takes no area or event name; the returned logger can still be named once through
        /// InitEventName.
        /// </summary>
        [NotNull]
        EventLogger Create(
            [NotNull] string requestHost,
            Guid correlationId,
            [CanBeNull] IDictionary<string, string> headers = null);

        /// <summary>
        /// Like the one above; <paramref name="onDuration"/> gets the duration in milliseconds on disposal.
        /// </summary>
        [NotNull]
        EventLogger Create(
            [NotNull] string requestHost,
            Guid correlationId,
            [CanBeNull] Action<long> onDuration);
    }
}
