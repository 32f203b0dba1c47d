/*
 * Wraps a request payload together with its CallContext; construction throws ArgumentNullException
 * if either is null, so neither property is ever null.
 */
namespace galveRio.Service
{
  using System;
  using galveRio.Common.Contracts;

  public class Call<T>
    where T : class
  {
    public Call(CallContext context, T payload)
    {
      this.Context = context ?? throw new ArgumentNullException(nameof(context));
      this.Payload = payload ?? throw new ArgumentNullException(nameof(payload));
    }

    public CallContext Context { get; }
    public T           Payload { get; }
  }
}
