/*
 * Recreates a RabbitMQ connection at random intervals between two bounds in seconds, using a
 * one-shot timer. When the timer fires, BeforeConnectionRecreate subscribers get up to five
 * seconds to finish before the connection manager is asked to recreate the connection. The
 * manager's OnConnectionRecreated event drives the second half: ConnectionRecreated subscribers
 * are notified, a new random interval is drawn and the timer is restarted. The cycle therefore
 * continues only after the manager raises that event.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using galveRio.Logging;
using JetBrains.Annotations;
using Timer = System.Timers.Timer;

namespace galveRio.RabbitMqClient
{
    public class TimeRangeReconnectStrategy : IRmqReconnectStrategy
    {
        [NotNull] private readonly IRmqConnectionManager connectionManager;
        [NotNull] private readonly ILog                  log;

        private readonly int minReconnectIntervalSec;
        private readonly int maxReconnectIntervalSec;

        /// <summary>
        /// Время ожидания зависимых систем до пересоздания соединения
        /// </summary>
        private const int DependentSystemsWaitSec = 5;

        private const int ReconnectIntervalMininun = 30;

        [NotNull] private readonly Timer timer;

        [CanBeNull] public event Action BeforeConnectionRecreate;
        [CanBeNull] public event Action ConnectionRecreated;

        public TimeRangeReconnectStrategy(
            [NotNull] IRmqConnectionManager connectionManager,
            [NotNull] ILog log,
            int minReconnectIntervalSec,
            int maxReconnectIntervalSec)
        {
            this.connectionManager = connectionManager ?? throw new ArgumentNullException(nameof(connectionManager));
            // Because of this subscription, every OnConnectionRecreated the manager raises
            // reschedules the timer, not only the recreations this class starts.
            this.connectionManager.OnConnectionRecreated += NotifyConnectionRecreated;

            this.log = log ?? throw new ArgumentNullException(nameof(log));

            if (maxReconnectIntervalSec < minReconnectIntervalSec)
            {
                throw new InvalidOperationException($"{nameof(maxReconnectIntervalSec)} must be greater than or equals to {nameof(minReconnectIntervalSec)}.");
            }
            if (minReconnectIntervalSec < ReconnectIntervalMininun
                || maxReconnectIntervalSec < ReconnectIntervalMininun)
            {
                throw new InvalidOperationException($"{nameof(minReconnectIntervalSec)} & {nameof(maxReconnectIntervalSec)} must be greater or equal than {ReconnectIntervalMininun}.");
            }
            // The fields are assigned before the timer is built because GetNextInterval reads
            // them.
            this.minReconnectIntervalSec = minReconnectIntervalSec;
            this.maxReconnectIntervalSec = maxReconnectIntervalSec;

            timer = new Timer
                {
                    AutoReset = false,
                    Interval = GetNextInterval()
                };
            timer.Elapsed += Reconnect;
        }

        public void Run()
        {
            log.Info("Starting periodic rmq reconnections. Parameters: " + Environment.NewLine
                     + $"{nameof(minReconnectIntervalSec)}: {minReconnectIntervalSec} {Environment.NewLine}"
                     + $"{nameof(maxReconnectIntervalSec)}: {maxReconnectIntervalSec}");
            timer.Start();
        }

        private void Reconnect(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                timer.Stop();
                log.Info("Force rmq connection recreating by time.");

                log.Info("Wait for dependent systems to prepare to connection recreation...");
                // Handlers run on a pool thread so the wait below can time out. A timed-out task
                // keeps running and is not cancelled. If a handler throws within the timeout,
                // WaitAll throws and the catch below logs it.
                var notifyTask = Task.Run(()=> BeforeConnectionRecreate?.Invoke());
                var notifyTasks = new[] {notifyTask};
                Task.WaitAll(notifyTasks, TimeSpan.FromSeconds(DependentSystemsWaitSec));
                if(!notifyTask.IsCompleted)
                {
                    log.Warn("Pre recreate notification event timed out. Skip recreation.");
                    // Returning here leaves the timer stopped, since only
                    // NotifyConnectionRecreated starts it again.
                    return;
                }
                log.Info("Pre recreate event completed.");

                connectionManager.RecreateConnection();
            }
            catch (Exception ex)
            {
                log.Error("Unable to recreate rmq connection: " + ex.Message, ex);
            }
        }

        private void NotifyConnectionRecreated()
        {
            var notifyTask = Task.Run(()=> ConnectionRecreated?.Invoke());
            var notifyTasks = new[] {notifyTask};

            // If the five seconds pass, the handlers keep running and the rescheduling below goes
            // ahead anyway.
            Task.WaitAll(notifyTasks, TimeSpan.FromSeconds(DependentSystemsWaitSec));
            if(!notifyTask.IsCompleted)
            {
                log.Warn("Post recreate notification event timed out.");
            }

            log.Info("Rmq connection recreating by time completed.");
            timer.Interval = GetNextInterval();
            log.Info($"Next recreation interval (ms): {timer.Interval}");
            timer.Start();
        }

        private int GetNextInterval()
        {
            var random = new Random();
            // The upper bound of Random.Next is exclusive, so bounds of 30 and 60 give 30000 to
            // 59000 ms. Equal bounds give exactly the minimum times 1000.
            return random.Next(minReconnectIntervalSec, maxReconnectIntervalSec) * 1000;
        }
    }
}
