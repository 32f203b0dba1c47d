/*
 * Pairs a request payload with the per-request CallContext; the constructor rejects null for
 * either, so both properties are always set.
 */
using System;
using JetBrains.Annotations;

namespace galveRio.Service
{
    public class Call<T>
        where T : class
    {
        public Call([NotNull] CallContext context, [NotNull] T payload)
        {
            Context = context ?? throw new ArgumentNullException(nameof(context));
            Payload = payload ?? throw new ArgumentNullException(nameof(payload));
        }

        [NotNull]
        public CallContext Context { get; }

        [NotNull]
        public T Payload { get; }
    }
}
