using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Timers;
using galveRio.RabbitMqClient;
using RabbitMQ.Client;
using Xunit;

namespace RabbitMqClient.Tests
{
    public class ReconnectStrategyTests
    {
        /// <summary>Records the calls and raises OnConnectionRecreated on RecreateConnection, as the real manager does.</summary>
        private sealed class Manager : IRmqConnectionManager
        {
            public readonly ConcurrentQueue<string> Calls;
            public Manager(ConcurrentQueue<string> calls) => Calls = calls;
            public event Action OnConnectionRecreated;
            public bool IsOpen => true;
            public IConnection GetOrCreateConnection() => throw new NotSupportedException();
            public (IConnection connection, bool isNewCreated) GetOrCreateConnectionDetailed() => throw new NotSupportedException();
            public void RecreateConnection()
            {
                Calls.Enqueue("recreate");
                OnConnectionRecreated?.Invoke();
            }
            public void Dispose() { }
        }

        /// <summary>
        /// The constructor refuses a minimum under 30 seconds and a maximum below the minimum.
        /// </summary>
        [Theory]
        [InlineData(29, 60)]
        [InlineData(60, 40)]
        public void Intervals_under_30_s_or_max_below_min_are_refused(int min, int max) =>
            Assert.Throws<InvalidOperationException>(() => new TimeRangeReconnectStrategy(new Manager(new ConcurrentQueue<string>()), new TestLog(), min, max));

        [Fact]
        public void It_runs_the_before_handlers_then_recreates_and_reschedules()
        {
            var calls = new ConcurrentQueue<string>();
            // Min and max are both 30, so the rescheduled interval is exactly 30000 ms.
            var strategy = new TimeRangeReconnectStrategy(new Manager(calls), new TestLog(), 30, 30);
            strategy.BeforeConnectionRecreate += () => calls.Enqueue("before");
            strategy.ConnectionRecreated += () => calls.Enqueue("after");
            // The first interval is at least 30 s; shortened here so the test does not wait for it.
            var timer = (Timer)typeof(TimeRangeReconnectStrategy).GetField("timer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(strategy);
            timer.Interval = 50;

            strategy.Run();

            // Until returns false if the three calls do not all happen within its wait.
            Assert.True(Broker.Until(() => calls.Count == 3));
            // Before-handlers run first, then RecreateConnection, then the recreated handlers.
            Assert.Equal(new[] { "before", "recreate", "after" }, calls);
            // After firing, the interval is reset to 30 s (in ms) and the timer stays enabled, so
            // reconnects repeat.
            Assert.Equal((30000d, true), (timer.Interval, timer.Enabled));
            // Stopping the timer keeps it from firing after the test ends.
            timer.Stop();
        }
    }
}
