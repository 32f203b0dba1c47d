/*
 * Supplies delivery restrictions from the cloud: the general configuration, loaded once a
 * connection exists, and allowed restrictions per request, cached by the request's hash so a
 * repeated request makes no cloud call. The delivery-service product id is taken from the first
 * answer that carries one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Data;
using Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Extensions;
using Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Services.Interfaces;
using galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebAllowedDeliveryRestrictions;
using galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebDeliveryRestrictions;

namespace Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Services
{
    internal sealed class RestrictionsProvider : IRestrictionsProvider
    {
        public event EventHandler RestrictionsInitialized;

        public Guid? DeliveryServiceProductId { get; private set; }

        private readonly ICloudApiClient cloudApiClient;
        private readonly ICloudApiStatusService cloudApiStatusService;
        private readonly ILog log;

        /// <summary>
        /// Keyed by the CalculateHash result; a hit skips the cloud call entirely.
        /// </summary>
        private readonly Dictionary<string, GetAllowedRestrictionsResponse> allowedResponseByRequestHash =
            new Dictionary<string, GetAllowedRestrictionsResponse>();

        /// <summary>
        /// Null until the first successful cloud load; GetRestrictions returns null until then.
        /// </summary>
        private GetDeliveryRestrictionsResponse restrictionsConfig;

        public RestrictionsProvider(ICloudApiClient cloudApiClient, ICloudApiStatusService cloudApiStatusService, ILog log)
        {
            this.cloudApiClient = cloudApiClient;
            this.cloudApiStatusService = cloudApiStatusService;
            this.log = log;

            // Subscribing before checking means a connection that appears later still triggers the
            // load; the direct call covers the case where it is already connected.
            cloudApiStatusService.StatusChanged += CloudApiConnectionStatus_StatusChanged;
            if (cloudApiStatusService.IsConnected())
                CloudApiConnectionStatus_StatusChanged(this, EventArgs.Empty);
        }

        private void CloudApiConnectionStatus_StatusChanged(object sender, EventArgs e)
        {
            // The null check makes repeated status events harmless after a successful load; after
            // a failed load, the next event while connected tries again.
            if (restrictionsConfig == null && cloudApiStatusService.IsConnected())
                InitRestrictionsConfig();
        }

        private void InitRestrictionsConfig()
        {
            try
            {
                restrictionsConfig =
                    cloudApiClient.Call<object, GetDeliveryRestrictionsResponse>(
                        "PluginsGeolocation/GetBraratroWebDeliveryRestrictions");
                // Raised only after the config field is set, so handlers can read GetRestrictions
                // immediately.
                RestrictionsInitialized?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                log.Error(
                    "Call to GetDeliveryRestrictions failed. " +
                    "Web delivery restrictions will not be applied until the plugin is restarted.", ex);
            }
        }

        public GetDeliveryRestrictionsResponse GetRestrictions()
        {
            return restrictionsConfig;
        }

        public GetAllowedRestrictionsResponse GetAllowedRestrictions(GetAllowedRestrictionsRequest request)
        {
            if (request == null)
                throw new ArgumentNullException("request");

            try
            {
                var hash = request.CalculateHash();
                if (!allowedResponseByRequestHash.TryGetValue(hash, out var response))
                {
                    response =
                        cloudApiClient
                            .Call<GetAllowedRestrictionsRequest, GetAllowedRestrictionsResponse>(
                                "PluginsGeolocation/GetBraratroWebAllowedRestrictions",
                                request);
                    allowedResponseByRequestHash[hash] = response;
                }

                // Looked up until some response provides it; later responses do not replace an id
                // once set.
                if (DeliveryServiceProductId == null)
                    DeliveryServiceProductId = TryGetDeliveryServiceProductId(response);
                return response;
            }
            catch (Exception ex)
            {
                log.Error("Call to GetAllowedRestrictions failed.", ex);
                // Any failure, including in hashing or id lookup, is logged and yields null, so
                // callers must handle a null response.
                return null;
            }
        }

        private static Guid? TryGetDeliveryServiceProductId(GetAllowedRestrictionsResponse response)
        {
            // Takes the DeliveryService of the first allowed item that has one; with none, the
            // result is null.
            var deliveryServiceInfo = response.AllowedItems.FirstOrDefault(
                item => item.DeliveryService != null)?.DeliveryService;

            return deliveryServiceInfo?.Id;
        }
    }
}
