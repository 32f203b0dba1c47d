/*
 * Owns one shared RabbitMQ connection, creating it on first request and replacing it on demand or
 * after a shutdown. GetOrCreateConnectionDetailed creates the connection under a lock when the
 * current one is missing or closed. RecreateConnection disposes the old connection, creates a new
 * one and raises OnConnectionRecreated so listeners can consume again. With autoReconnect on, a
 * failed creation or a connection shutdown starts a single background loop that retries with
 * growing delays until a connection is open or the manager is disposed. Old connections are
 * disposed on a separate thread watched by a 30-second timeout.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using galveRio.Logging;
using RabbitMQ.Client;

namespace galveRio.RabbitMqClient
{
    public class RmqConnectionManager : IRmqConnectionManager
    {
        /// <summary>
        /// How long the watcher in DisposeConnection waits for a connection's Dispose before it
        /// tries to abort the thread running it.
        /// </summary>
        private static readonly TimeSpan DefaultDisposeTimeout = TimeSpan.FromSeconds(30);

        /// <summary>
        /// Serializes connection creation in GetOrCreateConnectionDetailed, so concurrent callers
        /// create at most one connection.
        /// </summary>
        private readonly object lockerIsClosed = new object();
        /// <summary>
        /// Guards isRestoreConnectionLoopRunning, which keeps at most one restore loop alive and
        /// blocks outside recreate calls while that loop runs.
        /// </summary>
        private readonly object lockerIsRestoring = new object();
        private readonly bool autoReconnect;
        private readonly ConnectionFactory connectionFactory;
        private readonly ILog log;
        private readonly string[] rmqNodes;
        private volatile bool isDisposing;
        private bool isRestoreConnectionLoopRunning;
        /// <summary>
        /// Volatile because IsOpen and the unlocked first check read it without a lock, and
        /// DisposeConnection sets it to null from other threads.
        /// </summary>
        private volatile IConnection connection;

        public RmqConnectionManager(
            ConnectionFactory connectionFactory,
            ILog log,
            bool autoReconnect,
            string[] rmqNodes = null)
        {
            this.connectionFactory = connectionFactory ?? throw new ArgumentNullException(nameof(connectionFactory));
            this.log = log ?? throw new ArgumentNullException(nameof(log));
            this.autoReconnect = autoReconnect;
            this.rmqNodes = rmqNodes;
        }

        public event Action OnConnectionRecreated;

        public IConnection GetOrCreateConnection() => GetOrCreateConnectionDetailed().connection;

        public (IConnection connection, bool isNewCreated) GetOrCreateConnectionDetailed()
        {
            bool isNewCreated = false;
            // Double-checked: the unlocked test keeps the common open-connection path free of the
            // lock. The test inside the lock stops a second caller from recreating a connection
            // that another thread has just created.
            if (ConnectionIsNullOrClosed())
            {
                lock (lockerIsClosed)
                {
                    if (ConnectionIsNullOrClosed())
                    {
                        try
                        {
                            RecreateConnection(false);
                            isNewCreated = true;
                        }
                        catch (Exception exception)
                        {
                            log.Error("Failed to create connection.", exception);
                            // With autoReconnect on, the background loop keeps trying, but this
                            // caller still receives the exception.
                            RunRestoreConnectionLoop();
                            throw;
                        }
                    }
                }
            }

            // The field can be null here if a concurrent dispose or a failed recreate cleared it.
            // That case becomes an InvalidOperationException instead of a null result.
            return (connection ?? throw new InvalidOperationException("\"connection\" is required"), isNewCreated);
        }

        private bool ConnectionIsNullOrClosed()
        {
            return connection == null || !connection.IsOpen;
        }

        public void RecreateConnection()
        {
            // With autoReconnect on, aborting the connection raises its shutdown handler, which
            // starts the restore loop that builds the replacement in the background. Otherwise the
            // replacement is built synchronously on this thread.
            if (autoReconnect)
                connection?.Abort();
            else
                RecreateConnection(false);
        }

        private void RecreateConnection(bool isCalledFromRecreateConnectionLoop)
        {
            lock (lockerIsRestoring)
            {
                // Only the restore loop may recreate while it runs, so an outside call during
                // reconnection fails instead of racing it.
                if (isRestoreConnectionLoopRunning && !isCalledFromRecreateConnectionLoop)
                    throw new Exception("Reconnection loop is in progress, RecreateConnection() is not available now.");
            }

            // The new connection is stored before the event fires, so listeners restarting in the
            // handler find it open through GetOrCreateConnectionDetailed.
            DisposeConnection();
            connection = CreateConnection();
            OnConnectionRecreated?.Invoke();
        }

        private IConnection CreateConnection()
        {
            log.Info("Start creating rabbitMq connection.");

            IConnection newConnection;
            if (rmqNodes == null)
            {
                newConnection = connectionFactory.CreateConnection();
            }
            else
            {
                // Each node address is set as the factory Uri and its endpoint is cloned, so two
                // addresses give two endpoints. Afterwards the factory keeps the last address as
                // its Uri.
                var endpoints = rmqNodes.Select(address =>
                {
                    connectionFactory.Uri = new Uri(address);
                    return (AmqpTcpEndpoint)connectionFactory.Endpoint.Clone();
                }).ToArray();
                newConnection = connectionFactory.CreateConnection(endpoints);
            }
            // Every shutdown of this connection asks for the restore loop, which does nothing
            // unless autoReconnect is on and the manager is not disposing.
            newConnection.ConnectionShutdown += delegate
            {
                log.Info("Connection has been closed.");
                RunRestoreConnectionLoop();
            };
            log.Info("RabbitMq connection has been created.");
            return newConnection;
        }

        private void RunRestoreConnectionLoop()
        {
            if (autoReconnect == false)
                return;

            if (isDisposing)
                return;

            lock (lockerIsRestoring)
            {
                if (isRestoreConnectionLoopRunning)
                {
                    log.Info("Restore connection loop is already running.");

                    return;
                }

                // The flag is claimed inside the lock before the task starts, so a second caller
                // arriving in the meantime sees it and returns.
                isRestoreConnectionLoopRunning = true;
            }

            log.Info("Starting restore connection.");
            Task.Run(RestoreConnectionLoop);
        }

        private void RestoreConnectionLoop()
        {
            // The delays grow 1, 2, 4, 8 and 16 seconds, then stay at 16 for every later attempt.
            int delaySeconds = 1;
            while (true)
            {
                log.Info($"Wait for {delaySeconds} sec before trying to reconnect...");
                Thread.Sleep(delaySeconds * 1000);

                if (isDisposing)
                    break;

                if (delaySeconds < 16)
                    delaySeconds *= 2;

                // A failed attempt is only logged, and the loop sleeps and tries again.
                try
                {
                    // only CreateConnection() won't do because rmqConnectionManager.IsOpen will still be false.
                    RecreateConnection(true);
                }
                catch (Exception exc)
                {
                    log.Error("Failed to restore connection.", exc);
                }

                // If disposal began during the attempt, the connection just created is disposed
                // and the loop ends without clearing the running flag.
                if (isDisposing)
                {
                    DisposeConnection();
                    break;
                }

                if (IsOpen)
                {
                    lock (lockerIsRestoring)
                    {
                        log.Info("Connection restored successfully.");
                        // Cleared under the lock, so RecreateConnection and
                        // RunRestoreConnectionLoop see a consistent value.
                        isRestoreConnectionLoopRunning = false;
                    }

                    break;
                }
            }
        }

        public bool IsOpen => !ConnectionIsNullOrClosed();

        public void Dispose()
        {
            // Set first so the restore loop and RunRestoreConnectionLoop stop creating new
            // connections.
            isDisposing = true;
            DisposeConnection();
        }

        private void DisposeConnection()
        {
            string prevConnectionInfo;
            Thread connectionCloseThread;
            var prevConnection = connection;
            // The field is cleared before disposal, so other threads see no connection right away
            // and IsOpen turns false.
            connection = null;
            if (prevConnection == null)
            {
                log.Debug("Dispose of RMQ connection no need.");
                return;
            }

            prevConnectionInfo = prevConnection.ToString();

            // Dispose runs on its own thread, so the caller does not wait on a slow close.
            connectionCloseThread = new Thread(() =>
            {
                try
                {
                    log.Debug($"Starting RMQ connection dispose [connection: {prevConnectionInfo}].");
                    prevConnection.Dispose();
                    log.Debug($"RMQ connection dispose done [connection: {prevConnectionInfo}].");
                }
                catch (Exception e)
                {
                    log.Error($"Dispose of RMQ connection failed [connection: {prevConnectionInfo}].", e);
                }
            });

            connectionCloseThread.Start();

            // A background task waits up to DefaultDisposeTimeout for that thread. If the thread
            // has not finished, the task tries to abort it and logs either the abort or the error
            // raised by trying.
            Task.Factory.StartNew(() =>
            {
                var finished = connectionCloseThread.Join(DefaultDisposeTimeout);
                if (finished == false)
                {
                    try
                    {
                        connectionCloseThread.Abort();
                        log.Warn($"RMQ connection dispose aborted [timeout: {DefaultDisposeTimeout}, connection: {prevConnectionInfo}].");
                    }
                    catch (Exception e)
                    {
                        log.Warn($"RMQ connection dispose abort error [timeout: {DefaultDisposeTimeout}, connection: {prevConnectionInfo}, error: {e}].");
                    }
                }
            });
        }
    }
}
