/*
 * Call context that records its UTC entry time at construction and derives a cancellation token
 * from the remaining timeout. The token is built lazily on the first read of CancellationToken, so
 * SetCallTimeoutFromMilliseconds only affects it if called before that read.
 */
namespace galveRio.Service
{
  using System;
  using System.Collections.Generic;
  using System.Threading;
  using galveRio.Common.Contracts;

  public class CallContext : ICallContext
  {
    private readonly Lazy<CancellationToken> cancellationToken;

    public CallContext(Guid correlationId, TimeSpan callTimeout, IDictionary<string, string> headers)
    {
      // A zero or negative timeout is rejected, and the exception message is just the parameter
      // name.
      if (callTimeout <= TimeSpan.Zero)
        throw new ArgumentException(nameof(callTimeout));

      CorrelationId = correlationId;
      EntryTimestamp = DateTime.UtcNow;
      Headers = headers;
      CallTimeout = callTimeout;
      cancellationToken = new Lazy<CancellationToken>(() =>
                                                      {
                                                        // Example: with a 5 s timeout first read 2 s after
                                                        // construction, cancellation comes 3 s later; if
                                                        // first read after 5 s, the token is already
                                                        // cancelled.
                                                        var timeout = CallTimeout - (DateTime.UtcNow - EntryTimestamp);
                                                        var cts = new CancellationTokenSource();
                                                        if (timeout.Ticks <= 0)
                                                          cts.Cancel();
                                                        else
                                                          cts.CancelAfter(timeout);
                                                        return cts.Token;
                                                      });
    }

    public Guid CorrelationId { get; }
    public DateTime EntryTimestamp { get; }

    public IDictionary<string, string> Headers { get; }

    public TimeSpan CallTimeout { get; protected set; }
    public CancellationToken CancellationToken => cancellationToken.Value;

    public void SetCallTimeoutFromMilliseconds(int timeout)
    {
      if (timeout <= 0)
        throw new ArgumentException(nameof(timeout));

      CallTimeout = TimeSpan.FromMilliseconds(timeout);
    }
  }
}
