/*
 * Requests the current web config from the cloud, and turns a received ConfigContract into the
 * local Config, saving it only when it differs from ConfigService.Config. RegisterReceiver
 * registers the cloud context. The two ForceRequest methods call the same settings route and
 * differ only in how a failure is handled. UpdateConfig is static and uses no instance state.
 * Instance calls do nothing once Dispose has set isDisposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brarovo.Front.Api.galveRio.Client;
using Brarovo.Front.Api.galveRio.Contracts;

namespace Brarovo.Front.Api.Coperto
{
    /// <summary> Dealing with the delivery of the current web config. </summary>
    public sealed class WebConfigService : IDisposable
    {
        private readonly CloudContext cloudContext;
        private readonly GalveRioClient cloudClient;

        private const string RouteName = "api/v1/front-plugins/settings-force-push";
        private const int MaxRetryCount = 2;

        private bool isDisposed;
        private readonly CancellationTokenSource cts = new CancellationTokenSource();
        /// <summary>
        /// Counts the retries left for the start request. It is decremented after the check, so
        /// with MaxRetryCount 2 the third failure in a row stops retrying, giving at most three
        /// attempts.
        /// </summary>
        private int retryRequestCount = MaxRetryCount;

        public WebConfigService()
        {
            cloudContext = new CloudContext();
            cloudClient = new GalveRioClient();
        }

        /// <summary> Subscribing to the delivery of the web config. </summary>
        public void RegisterReceiver()
        {
            cloudContext.Register(null);
        }

        /// <summary> Request a web config on start. </summary>
        public void ForceRequestOnStart()
        {
            if (isDisposed)
                return;

            try
            {
                PluginContext.Log.Info("Request actual web config on start.");
                cloudClient.CallBraratroWeb(RouteName, null);
            }
            catch (Exception e)
            {
                PluginContext.Log.Warn("Request web config on start failed: " + e.Message);

                // Values 2 and 1 schedule a retry, and 0 logs the final warning. The retry runs
                // one minute later, and only if the delay completed normally. The re-entered call
                // returns early if the service was disposed in the meantime.
                if (retryRequestCount-- > 0)
                {
                    Task.Delay(TimeSpan.FromMinutes(1), cts.Token)
                        .ContinueWith(_ => ForceRequestOnStart(), TaskContinuationOptions.OnlyOnRanToCompletion);
                }
                else
                {
                    PluginContext.Log.Warn("Could not request web config on start. " +
                        "Exceeded retry count of " + MaxRetryCount + ".");
                }
            }
        }

        /// <summary> Request a web config manually. </summary>
        public void ForceRequestManually()
        {
            if (isDisposed)
                return;

            try
            {
                PluginContext.Log.Info("Request actual web config manually.");
                cloudClient.CallBraratroWeb(RouteName, null);
            }
            catch (Exception e)
            {
                PluginContext.Log.Warn("Request web config manually failed: " + e.Message);
                // Unlike the start request, a failed manual request is not retried but shown to
                // the user as a ten-second warning.
                PluginContext.Operations.AddWarningMessage(Resources.CopertoResources.RequestCopertoConfigFailed, "CopertoPlugin", TimeSpan.FromSeconds(10));
            }
        }

        /// <summary> The web config update handler. </summary>
        internal static void UpdateConfig(ConfigContract configContract)
        {
            PluginContext.Log.Info("Received web config.");

            if (configContract == null)
            {
                PluginContext.Log.Warn("Received web config is null.");
                return;
            }

            Config newConfig;
            // Guid.Parse throws on a malformed product or section ID. The whole update is then
            // dropped and the current config stays in place.
            try
            {
                newConfig = Convert(configContract);
            }
            catch(Exception e)
            {
                PluginContext.Log.Error("Couldn't to convert web config.", e);
                return;
            }

            // An equal config is not saved again, and only a differing one reaches
            // ConfigService.Save.
            if (ConfigEquals(newConfig, ConfigService.Config))
            {
                PluginContext.Log.Warn("Local config are up to date.");
                return;
            }

            ConfigService.Save(newConfig);
        }

        /// <summary> Returns <CODE>true</CODE> if configs are equal. </summary>
        private static bool ConfigEquals(Config x, Config y)
        {
            // Product IDs are compared as sets, so order and duplicates are ignored.
            // Section-to-product pairs are compared in sequence, so the same pairs in another
            // order count as a change.
            return x.IsActive == y.IsActive &&
                   x.ProductIds.SetEquals(y.ProductIds) &&
                   x.SectionIdsToProductIds.SequenceEqual(y.SectionIdsToProductIds) &&
                   x.PopupTypeOnOrderCreate == y.PopupTypeOnOrderCreate &&
                   x.PopupTypeOnGuestAdd == y.PopupTypeOnGuestAdd &&
                   x.AdditionalCheckBeforePayment == y.AdditionalCheckBeforePayment;
        }

        /// <summary> Converting a web config to a local. </summary>
        private static Config Convert(ConfigContract contract)
        {
            return new Config
            {
                IsActive = contract.Active,
                ProductIds = contract.ProductIds?.Select(Guid.Parse).ToHashSet() ?? new HashSet<Guid>(),
                SectionIdsToProductIds = contract.SectionIdsToProductIds?
                    .Select(sp => new Config.SectionToProduct(Guid.Parse(sp.SectionId), Guid.Parse(sp.ProductId))).ToList()
                    ?? new List<Config.SectionToProduct>(),
                PopupTypeOnOrderCreate = contract.SimplePopupOnOrderCreate ? CopertoPopupType.Simple : CopertoPopupType.Extended,
                PopupTypeOnGuestAdd = contract.SimplePopupTypeOnGuestAdd ? CopertoPopupType.Simple : CopertoPopupType.Extended,
                AdditionalCheckBeforePayment = contract.AdditionalCheckBeforePayment
            };
        }

        public void Dispose()
        {
            // The flag is set first, so a retry that fires afterwards returns without calling the
            // client.
            isDisposed = true;
            cts?.Dispose();
            cloudContext.Dispose();
        }
    }
}
