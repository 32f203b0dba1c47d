/*
 * Tests of the coperto plugin's start-up and of how it reacts to front events. They check the
 * buttons it registers and removes, what it does when the config is missing, malformed or names
 * unusable products, and how a product change and a default-table change affect it. The config is
 * read back through the static ConfigService.Config.
 */
using System.Globalization;
using System.Linq;
using Brarovo.Front.Api.Coperto;
using Brarovo.Front.Api.Coperto.Resources;
using Brarovo.Front.Api.Data.Assortment;
using Xunit;

namespace Front.Coperto.Tests
{
    public class StartTests
    {
        /// <summary>
        /// An empty rate schedule, used only so that the timed product has a non-null RateSchedule
        /// in the broken-config case.
        /// </summary>
        private sealed class TimedPrice : IRateSchedule
        {
        }

        /// <summary>
        /// One order-edit button and one plugins-menu button appear on start, and a culture change
        /// still leaves exactly one menu button. After Stop both buttons are gone, and a newly
        /// opened order gets no coperto.
        /// </summary>
        [Fact]
        public void Start_ReadsConfig_AddsButtons_Subscribes_DisposeStops()
        {
            using (var f = new CopertoFront())
            {
                var coperto = f.Front.AddProduct("Coperto", f.Hall);
                f.Start(coperto);
                Assert.Equal(new[] { CopertoResources.Coperto }, f.Front.OrderEditScreenButtons);
                Assert.Equal(new[] { CopertoResources.RequestCopertoConfig }, f.Front.PluginsMenuButtons);
                Assert.Equal(2, f.Amount(f.Open(f.HallTable, 2).Id, coperto));

                f.Front.ChangeCulture(CultureInfo.InvariantCulture, CultureInfo.InvariantCulture);
                Assert.Equal(new[] { CopertoResources.RequestCopertoConfig }, f.Front.PluginsMenuButtons);

                f.Stop();
                Assert.Empty(f.Front.OrderEditScreenButtons);
                Assert.Empty(f.Front.PluginsMenuButtons);
                Assert.Equal(0, f.Amount(f.Open(f.HallTable, 2).Id, coperto));
            }
        }

        /// <summary>
        /// The rows cover no config at all, malformed XML whose id is not a guid, and a config
        /// listing a service product plus a product with a rate schedule. In every case the order
        /// stays empty and the Coperto button shows the invalid-settings popup.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("<config><ProductIds><id>not a guid</id></ProductIds>")]
        [InlineData("service and rate schedule")]
        public void MissingOrBrokenConfigOrNoDish_LeavesPluginWithoutCoperto(string config)
        {
            using (var f = new CopertoFront())
            {
                var coperto = f.Front.AddProduct("Coperto", f.Hall);
                if (config == "service and rate schedule")
                {
                    var timed = f.Front.AddProduct("Timed", f.Hall);
                    timed.RateSchedule = new TimedPrice();
                    // The coperto product is made a service, so neither product in this config is
                    // a plain dish.
                    coperto.Type = ProductType.SERVICE;
                    f.WriteConfig(new[] { coperto, timed });
                }
                else if (config != null)
                    f.WriteConfig(config);

                f.Start();
                var order = f.Open(f.HallTable, 2);
                Assert.Empty(order.Items);
                f.Front.ClickOrderEditScreenButton(CopertoResources.Coperto);
                Assert.Equal(CopertoResources.CopertoPluginSettingsInvalid, f.Vm.Popups.Single().Text);
            }
        }

        /// <summary>
        /// When a configured product becomes a service, it drops out of the config, which becomes
        /// invalid.
        /// </summary>
        [Fact]
        public void ProductChange_ReplacesConfigProduct()
        {
            using (var f = new CopertoFront())
            {
                var coperto = f.Front.AddProduct("Coperto", f.Hall);
                f.Start(coperto);
                f.Front.ChangeProduct(coperto, p => p.Type = ProductType.SERVICE);
                // WaitFor polls for the change instead of assuming it is done when ChangeProduct
                // returns.
                CopertoFront.WaitFor(() => !ConfigService.Config.IsValid);
                Assert.Empty(ConfigService.Config.Products);
            }
        }

        /// <summary>
        /// Once the hall table is set as the default table, hall-table orders get nothing and the
        /// old pickup table gets coperto like any hall table.
        /// </summary>
        [Fact]
        public void TerminalGroupChange_MovesPickupTable()
        {
            using (var f = new CopertoFront())
            {
                var coperto = f.Front.AddProduct("Coperto", f.Hall);
                f.Start(coperto);
                f.Front.SetDefaultTable(f.HallTable);
                Assert.Empty(f.Open(f.HallTable, 2).Items);
                Assert.Equal(2, f.Amount(f.Open(f.Pickup, 2).Id, coperto));
            }
        }
    }
}
