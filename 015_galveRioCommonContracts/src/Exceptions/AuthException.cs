/*
 * Transport error for failed authentication; a null message throws ArgumentNullException before
 * reaching the TransportException constructor.
 */
namespace galveRio.Common.Contracts.Exceptions
{
    using System;
    using System.Runtime.Serialization;
    using JetBrains.Annotations;

    [DataContract]
    public class AuthException : TransportException
    {
        public AuthException([NotNull] string message)
            : base(message ?? throw new ArgumentNullException(nameof(message)))
        {
        }
    }
}
