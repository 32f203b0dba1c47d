namespace galveRio.Common.Contracts
{
    using System;
    using System.Runtime.Serialization;
    using JetBrains.Annotations;

    [DataContract]
    public class TransportException : Exception
    {
        /// <param name="message">Описание исключения. Именно оно будет передано клиенту, поэтому в нем не должно содержаться технических подробностей.</param>
        /// <param name="allowRetry"><c>True</c> - клиент может попробовать отправить запрос еще раз.</param>
        public TransportException([CanBeNull] string message = null, bool allowRetry = false)
            : base(message)
        {
            AllowRetry = allowRetry;
        }

        protected TransportException([CanBeNull] string message, bool userFriendly, [CanBeNull] string errorCode)
            : base(message)
        {
            UserFriendly = userFriendly;
            ErrorCode = errorCode;
        }

        /// <summary>
        /// Overridden only to carry DataMember, so the message and stack trace serialize with the
        /// contract.
        /// </summary>
        [CanBeNull]
        [DataMember]
        public override string Message => base.Message;

        [CanBeNull]
        [DataMember]
        public override string StackTrace => base.StackTrace;

        /// <summary>
        /// False unless the thrower passes true; only then may the client resend.
        /// </summary>
        [DataMember]
        public bool AllowRetry { get; }

        [DataMember]
        public bool UserFriendly { get; private set; }

        [CanBeNull]
        [DataMember]
        public string ErrorCode { get; private set; }
    }
}
