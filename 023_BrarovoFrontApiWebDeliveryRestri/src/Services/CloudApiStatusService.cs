/*
 * Tracks the cloud API connection state from external notifications. The constructor subscribes to
 * the "CloudApiConnectionStatus" stream, and each message is mapped to a status. ApplyStatus
 * stores that status, logs the transition and raises StatusChanged. IsConnected reads the stored
 * value, so it reflects only the last recognised message.
 */
using System;
using System.Reactive.Linq;
using Brarovo.Front.Api.CloudApi.Client.Contracts;
using Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Services.Interfaces;

namespace Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Services
{
    /// <summary> 
    /// Сервис состояния облачного API
    /// </summary>
    internal class CloudApiStatusService : ICloudApiStatusService
    {
        /// <summary>
        /// Holds the enum's default value until the first recognised message arrives.
        /// </summary>
        private CloudApiConnectionStatus currentStatus;
        private readonly ILog log;
        public event EventHandler StatusChanged;

        public CloudApiStatusService(IOperationService operationsService, ILog log)
        {
            this.log = log;

            //Подписываем подписку на внешние уведомления 
            operationsService
                .GetExternalNotificationSubscription("CloudApiConnectionStatus")
                .Subscribe<string>(OnExternalNotificationSubscription);
        }

        /// <inheritdoc /> 
        public bool IsConnected() => currentStatus == CloudApiConnectionStatus.Alive;    

        private void OnExternalNotificationSubscription(string message)
        {
            // Matching is exact and case-sensitive, so any other text, including a different
            // casing, is logged as an error and leaves the status unchanged.
            switch (message)
            {
                case "Alive":
                    ApplyStatus(CloudApiConnectionStatus.Alive);
                    break;

                case "Inactive":
                    ApplyStatus(CloudApiConnectionStatus.Inactive);
                    break;
                default:
                    log.Error($"Unknown status of Cloud api connection status - \"{message}\".");
                    break;
            }
        }

        private void ApplyStatus(CloudApiConnectionStatus newStatus)
        {
            // A repeated message with the same value, for example "Inactive" twice in a row,
            // changes nothing and raises no event.
            if (currentStatus == newStatus)
                return;

            var previousStatus = currentStatus;
            currentStatus = newStatus;
            log.Info($"Cloud api connection status changed: {previousStatus} -> {newStatus}.");
            StatusChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
