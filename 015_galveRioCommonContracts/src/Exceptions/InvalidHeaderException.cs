/*
 * Transport error for a bad header; a null message throws ArgumentNullException, and AllowRetry
 * stays false through the base constructor's default.
 */
namespace galveRio.Common.Contracts.Exceptions
{
    using System;
    using System.Runtime.Serialization;
    using JetBrains.Annotations;

    [DataContract]
    public class InvalidHeaderException : TransportException
    {
        public InvalidHeaderException([NotNull] string message)
            : base(message ?? throw new ArgumentNullException(nameof(message)))
        {
        }
    }
}
