/*
 * Checks the plug-in's start-up. On the main terminal with the plug-in enabled, it adds its menu
 * buttons and external operations and loads the cloud config. Otherwise it shuts down with a
 * reason and adds nothing. The config test shows that config.json in the data directory is used
 * while the cloud answers 500, is replaced once the cloud answers, and is written back when the
 * plug-in is disposed.
 */
using System.IO;
using System.Linq;
using Brarovo.Front.Api;
using Brarovo.Front.Api.KDSBalancerPlugin;
using Brarovo.Front.Api.KDSBalancerPlugin.Properties;
using Newtonsoft.Json;
using Xunit;

namespace Front.KDSBalancer.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_OnMainTerminal_AddsButtonsAndOperationsAndLoadsTheCloudConfig()
        {
            using (var f = new KdsFront())
            {
                f.Start();
                Assert.Null(PluginContext.ShutdownReason);
                // Buttons are compared in the order they were added.
                Assert.Equal(new[] { "KitchenOrders", "KDS: изменить статус терминала", "KDS: сбросить все заказы", "KDS: сбросить заказы терминала",
                    "KDS: сбросить заказ", "KDS: история заказов", "KDS: обновить конфигурацию", "KDS: текущая статус очередей" }, f.Front.PluginsMenuButtons);
                // Operations are sorted ordinally, so only the set of names is checked and not
                // their registration order.
                Assert.Equal(new[] { "Bump", "ChangeTerminalStatus", "GetLastOrders", "GetTerminalStatus", "GetTerminals" },
                    f.Front.ExternalOperations.Where(o => o.Service == KdsFront.Service).Select(o => o.Operation).OrderBy(o => o, System.StringComparer.Ordinal));
                Assert.Equal(new[] { "K1", "K2" }, Config.Instance.terminals.Select(t => t.code));
            }
        }

        [Theory]
        [InlineData(false, true, "Плагин не настроен для запуска")]
        [InlineData(true, false, "Плагие должен быть запущен на главной кассе")]
        public void Start_DisabledOrNotOnMainTerminal_ShutsDownAndAddsNothing(bool enabled, bool mainTerminal, string reason)
        {
            using (var f = new KdsFront())
            {
                // Changed after the fixture's constructor sets the settings and before Start reads
                // them.
                Settings.Default["is_enabled"] = enabled;
                f.Front.IsMainTerminal = mainTerminal;
                // No config wait, since a plug-in that shuts down is not expected to load one.
                f.Start(waitForConfig: false);
                Assert.Equal(reason, PluginContext.ShutdownReason);
                Assert.Empty(f.Front.PluginsMenuButtons);
                Assert.Empty(f.Front.ExternalOperations);
            }
        }

        [Fact]
        public void Config_FromConfigJsonUntilTheCloudAnswers_AndDisposeWritesIt()
        {
            using (var f = new KdsFront())
            {
                var file = Path.Combine(f.Dir, "config.json");
                // A config file with the single terminal F1; with CloudConfig null the cloud
                // answers 500, so the config Start waits for can only come from this file.
                File.WriteAllText(file, JsonConvert.SerializeObject(new Config { queueGroups = f.CloudConfig.queueGroups, terminals = new[] { f.Terminal("F1") }.ToList() }));
                var cloudConfig = f.CloudConfig;
                f.CloudConfig = null;
                f.Start();
                Assert.Equal("F1", Config.Instance.terminals.Single().code);

                f.CloudConfig = cloudConfig;
                // Waits up to 30 s for the cloud's two terminals to replace F1, without any button
                // being pressed.
                KdsFront.Until(() => Config.Instance.terminals.Count == 2, 30);
                // Changed in memory only, so finding it in the file shows that Dispose writes the
                // current config.
                Config.Instance.terminals[0].isActive = false;
                f.Plugin.Dispose();
                var saved = JsonConvert.DeserializeObject<Config>(File.ReadAllText(file));
                Assert.Equal(new[] { "K1", "K2" }, saved.terminals.Select(t => t.code));
                Assert.False(saved.terminals[0].isActive);
            }
        }
    }
}
