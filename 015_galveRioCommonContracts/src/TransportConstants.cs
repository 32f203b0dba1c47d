/*
 * Holds shared transport names: RabbitMQ queue names and dead-letter settings, a timestamp format
 * and header keys. Queue names come from string.Format over private patterns, with the system type
 * lowercased. For example, Front with id 5 gives transport.front.in.5, and its out queue is
 * transport.front.out.
 */
namespace galveRio.Common.Contracts
{
    using System;
    using JetBrains.Annotations;

    public static class TransportConstants
    {
        public static class RabbitMq
        {
            public const string DeadLettersQueue = "transport.dead-letters";
            /// <summary>
            /// Matches names built by GetExternalSystemOutQueue, such as transport.rms.out; in
            /// queues such as transport.rms.in.7 do not match.
            /// </summary>
            public const string DeadLettersPolicyPattern = @"^transport\..*\.out";
            public const string DeadLettersPolicyName = "galveRio";
            public const int DefaultExpiration = 60000;

            public static string GetExternalSystemInQueue(ExternalSystemType externalSystemType, [NotNull] string externalSystemId)
            {
                if (externalSystemId == null)
                    throw new ArgumentNullException(nameof(externalSystemId));

                return string.Format(ExternalSystemInQueueFormat, externalSystemType.ToString().ToLower(), externalSystemId);
            }

            public static string GetExternalSystemOutQueue(ExternalSystemType externalSystemType)
            {
                return string.Format(ExternalSystemOutQueueFormat, externalSystemType.ToString().ToLower());
            }

            /// <summary>
            /// The Guid prints in its default hyphenated form, so the result is transport.reply.
            /// followed by the 36-character id.
            /// </summary>
            public static string GetExternalSystemReplyQueue(Guid correlationId)
            {
                return string.Format(ExternalSystemReplyQueueFormat, correlationId);
            }

            /// <summary>
            /// string.Format writes a null argument as nothing, so calling this with no id returns
            /// transport.reply. with a trailing dot.
            /// </summary>
            public static string GetExternalSystemReplyQueue([CanBeNull] string correlationId = null)
            {
                return string.Format(ExternalSystemReplyQueueFormat, correlationId);
            }

            private const string ExternalSystemInQueueFormat = @"transport.{0}.in.{1}";
            private const string ExternalSystemOutQueueFormat = @"transport.{0}.out";
            private const string ExternalSystemReplyQueueFormat = @"transport.reply.{0}";
        }

        public static class DateTime
        {
            public const string TransportDateTimeFormat = "yyyy-MM-dd HH:mm:ss.fff";
        }

        public static class Headers
        {
            public const string CorrelationId = "TrnCorrelationId";
            public const string ExceptionSign = "TrnExceptionType";
            public const string AppType = "TrnAppType";
            public const string AppId = "TrnAppId";
            public const string Password = "TrnPassword";
        }
    }
}
