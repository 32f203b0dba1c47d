// Test helper: the in-memory front set up as the coperto plug-in runs on it: two sections with tables, a pickup table,
// the plug-in's user, a data storage folder of its own holding the plug-in's XML config, and the plug-in itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Brarovo.Front.Api;
using Brarovo.Front.Api.Coperto;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.InMemory;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Front.Coperto.Tests
{
    internal sealed class CopertoFront : IDisposable
    {
        public readonly InMemoryFront Front = new InMemoryFront();
        public readonly RestaurantSection Hall;
        public readonly RestaurantSection Terrace;
        public readonly Table Pickup = new Table(99, "Pickup");
        private CopertoPlugin plugin;

        public CopertoFront()
        {
            Front.DataStorageDirectoryPath = Path.Combine(Path.GetTempPath(), "coperto-tests-" + Guid.NewGuid().ToString("N"));
            Hall = Front.AddSection("Hall", 1, 2);
            Terrace = Front.AddSection("Terrace", 11, 12);
            Front.SetDefaultTable(Pickup);
            Front.AddUser("Coperto", Config.PluginPin);
            PluginContext.Log = new ConsoleLog();
            PluginContext.Operations = Front;
            PluginContext.Notifications = Front;
            PluginContext.Integration = Front;
        }

        public ViewManager Vm => (ViewManager)Front.ViewManager;

        public string ConfigPath => Path.Combine(Front.DataStorageDirectoryPath, "CopertoPlugin.config.xml");

        public ITable HallTable => Hall.Tables.First();

        public void WriteConfig(string xml)
        {
            Directory.CreateDirectory(Front.DataStorageDirectoryPath);
            File.WriteAllText(ConfigPath, xml);
        }

        public void WriteConfig(IEnumerable<Product> products, string extra = "")
        {
            WriteConfig("<config>" + extra + "<ProductIds>" + string.Concat(products.Select(p => $"<id>{p.Id}</id>")) + "</ProductIds></config>");
        }

        /// <summary>Writes a config of the given products and starts the plug-in.</summary>
        public CopertoFront Start(params Product[] products)
        {
            WriteConfig(products);
            return Start();
        }

        public CopertoFront Start()
        {
            plugin = new CopertoPlugin();
            return this;
        }

        public void Stop()
        {
            plugin?.Dispose();
            plugin = null;
        }

        /// <summary>Opens a new order on the table and leaves it open on the edit screen.</summary>
        public Order Open(ITable table, int guests, int guestTabs = 1)
        {
            var order = Front.CreateOrder(table, guests, guestTabs);
            Front.OpenOrder(order.Id);
            return Order(order.Id);
        }

        public Order Order(Guid id) => (Order)Front.TryGetOrderById(id);

        /// <summary>The order's live items of the product, as (amount, guest rank, printed).</summary>
        public List<(decimal amount, int rank, bool printed)> Items(Guid orderId, Product product) =>
            Order(orderId).Items.OfType<IOrderProductItem>()
                .Where(i => !i.Deleted && i.Product == product)
                .Select(i => (i.Amount, i.Guest.Rank, i.PrintTime != null))
                .OrderBy(i => i.Rank).ThenBy(i => i.Amount)
                .ToList();

        public decimal Amount(Guid orderId, Product product) => Items(orderId, product).Sum(i => i.amount);

        public static void WaitFor(Func<bool> condition)
        {
            var until = DateTime.UtcNow.AddSeconds(10);
            while (!condition() && DateTime.UtcNow < until)
                Thread.Sleep(50);
            Assert.True(condition());
        }

        public void Dispose()
        {
            Stop();
            try
            {
                Directory.Delete(Front.DataStorageDirectoryPath, true);
            }
            catch (DirectoryNotFoundException)
            {
            }
        }
    }
}
