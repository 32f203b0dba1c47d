namespace galveRio.Common.Contracts
{
  using System;
  using System.Net;
  using System.Runtime.Serialization;

  /// <summary>
  /// Never retryable and never user friendly (false is always passed to the base); Status defaults to 500.
  /// </summary>
  public class ApiException : TransportException
  {
    public ApiException(string message, Guid correlationId, HttpStatusCode status = HttpStatusCode.InternalServerError, string errorCode = null)
      : base(message, false, errorCode)
    {
      this.CorrelationId = correlationId;
      this.Status        = status;
    }

    [DataMember] public HttpStatusCode Status        { get; }
    [DataMember] public Guid           CorrelationId { get; }
  }
}
