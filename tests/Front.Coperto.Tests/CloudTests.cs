/*
 * Tests the plug-in's cloud side: SaveSettings messages delivered through CloudContext either
 * replace and save the config or leave it untouched, and settings force-push requests reach a
 * local web back end on start and from the plug-ins menu, warning on failure. TestWeb wraps
 * LocalWeb to record each path and answer with a settable status, and the base address variable
 * points the client at it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brarovo.Front.Api.Coperto;
using Brarovo.Front.Api.Coperto.Resources;
using Brarovo.Front.Api.galveRio.Client;
using Front.Tests.Shared;
using Xunit;

namespace Front.Coperto.Tests
{
    public class CloudTests
    {
        [Fact]
        public void SaveSettings_ValidContract_ReplacesAndSavesConfig()
        {
            using (var f = new CopertoFront())
            {
                var oldCoperto = f.Front.AddProduct("Old", f.Hall);
                var newCoperto = f.Front.AddProduct("New", f.Hall);
                f.Start(oldCoperto);
                // Delivery returns 1 here, and the new product replaces the old one both in memory
                // and in the config file.
                Assert.Equal(1, CloudContext.Deliver("SaveSettings",
                    "{\"Active\":true,\"ProductIds\":[\"" + newCoperto.Id + "\"],\"SectionIdsToProductIds\":[{\"SectionId\":\"" + f.Hall.Id + "\",\"ProductId\":\"" + newCoperto.Id + "\"}],"
                    + "\"SimplePopupOnOrderCreate\":false,\"SimplePopupTypeOnGuestAdd\":true,\"AdditionalCheckBeforePayment\":true}"));
                Assert.Equal(new[] { newCoperto }, ConfigService.Config.Products);
                Assert.Contains(newCoperto.Id.ToString(), File.ReadAllText(f.ConfigPath));

                // Restarting reloads the saved file; SimplePopupOnOrderCreate false gives the
                // extended popup, SimplePopupTypeOnGuestAdd true the simple one.
                f.Stop();
                f.Start();
                var config = ConfigService.Config;
                Assert.Equal((true, CopertoPopupType.Extended, CopertoPopupType.Simple, true), (config.IsValid, config.PopupTypeOnOrderCreate, config.PopupTypeOnGuestAdd, config.AdditionalCheckBeforePayment));
                Assert.Equal(new[] { (f.Hall.Id, newCoperto.Id) }, config.SectionsToProducts.Select(x => (x.Item1.Id, x.Item2.Id)));
            }
        }

        [Theory]
        [InlineData("null")]
        [InlineData("{\"Active\":true,\"ProductIds\":[\"not a guid\"]}")]
        public void SaveSettings_NullOrInvalidContract_KeepsConfig(string json)
        {
            using (var f = new CopertoFront())
            {
                var coperto = f.Front.AddProduct("Coperto", f.Hall);
                f.Start(coperto);
                var before = File.ReadAllText(f.ConfigPath);
                CloudContext.Deliver("SaveSettings", json);
                Assert.Equal(new[] { coperto }, ConfigService.Config.Products);
                Assert.Equal(before, File.ReadAllText(f.ConfigPath));
            }
        }

        [Fact]
        public void ForcePush_IsRequestedOnStartAndByButton_FailureWarns()
        {
            using (var web = new TestWeb())
            using (var f = new CopertoFront())
            {
                var previous = Environment.GetEnvironmentVariable(GalveRioClient.BaseAddressVariable);
                // The variable is process-wide, so its old value is restored in finally; test
                // parallelization is turned off in CopertoFront.
                Environment.SetEnvironmentVariable(GalveRioClient.BaseAddressVariable, web.BaseAddress);
                try
                {
                    f.Start(f.Front.AddProduct("Coperto", f.Hall));
                    // The start request is asynchronous, so the test polls for it; the button's
                    // request is checked right after the click.
                    CopertoFront.WaitFor(() => web.Paths.Count == 1);
                    f.Front.ClickPluginsMenuButton(CopertoResources.RequestCopertoConfig);
                    Assert.Equal(new[] { "/api/v1/front-plugins/settings-force-push", "/api/v1/front-plugins/settings-force-push" }, web.Paths);
                    Assert.Empty(f.Front.WarningMessages);

                    // A 500 answer must give exactly one warning, from the CopertoPlugin source.
                    web.Status = 500;
                    f.Front.ClickPluginsMenuButton(CopertoResources.RequestCopertoConfig);
                    Assert.Equal((CopertoResources.RequestCopertoConfigFailed, "CopertoPlugin"), f.Front.WarningMessages.Select(m => (m.Message, m.Source)).Single());
                }
                finally
                {
                    Environment.SetEnvironmentVariable(GalveRioClient.BaseAddressVariable, previous);
                }
            }
        }

        /// <summary>The web back end on 127.0.0.1: records each request's path and answers with the set status.</summary>
        private sealed class TestWeb : IDisposable
        {
            private readonly LocalWeb web;

            public TestWeb()
            {
                web = new LocalWeb((path, body) =>
                {
                    // The handler runs on the server's threads, so adds go under a lock.
                    lock (Paths)
                        Paths.Add(path);
                    return (Status, null);
                });
            }

            public string BaseAddress => web.BaseAddress;
            public int Status { get; set; } = 200;
            public List<string> Paths { get; } = new List<string>();

            public void Dispose() => web.Dispose();
        }
    }
}
