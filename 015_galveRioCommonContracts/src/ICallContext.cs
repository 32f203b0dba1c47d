/*
 * Per-call data a handler can read: correlation id, entry time, headers, timeout and a
 * cancellation token to observe.
 */
namespace galveRio.Common.Contracts
{
  using System;
  using System.Collections.Generic;
  using System.Threading;

  public interface ICallContext
  {
    Guid                          CorrelationId { get; }
    DateTime                      EntryTimestamp { get; }
    IDictionary<string, string>   Headers { get; }
    TimeSpan                      CallTimeout { get; }
    CancellationToken             CancellationToken { get; }
  }
}
