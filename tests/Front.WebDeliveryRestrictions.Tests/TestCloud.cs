// Test helper: the front's cloud for the tests, serving the plug-in's two cloud routes on 127.0.0.1 with data the test makes.
using System;
using System.Collections.Generic;
using Front.Tests.Shared;
using galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebAllowedDeliveryRestrictions;
using galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebDeliveryRestrictions;
using Newtonsoft.Json;

namespace Front.WebDeliveryRestrictions.Tests
{
    internal sealed class TestCloud : IDisposable
    {
        private readonly LocalWeb web;

        public TestCloud()
        {
            web = new LocalWeb(Answer);
        }

        public string BaseAddress => web.BaseAddress;
        public GetDeliveryRestrictionsResponse Restrictions { get; set; }
        public GetAllowedRestrictionsResponse Allowed { get; set; }
        /// <summary>
        /// Counts calls to the restrictions route, raised before the null check, so a call answered
        /// with 500 is counted too.
        /// </summary>
        public int RestrictionsCalls { get; private set; }
        /// <summary>
        /// Every body posted to the allowed route, parsed and kept in arrival order, so tests can
        /// count how many distinct requests reached the cloud.
        /// </summary>
        public List<GetAllowedRestrictionsRequest> AllowedRequests { get; } = new List<GetAllowedRestrictionsRequest>();

        /// <summary>
        /// Any path other than the two routes, and either route whose answer property is null,
        /// leaves answer null and yields status 500 with body "no answer"; otherwise the object is
        /// serialized to JSON with status 200.
        /// </summary>
        private (int, string) Answer(string path, string body)
        {
            object answer = null;
            switch (path)
            {
                case "/PluginsGeolocation/GetBraratroWebDeliveryRestrictions":
                    RestrictionsCalls++;
                    answer = Restrictions;
                    break;
                case "/PluginsGeolocation/GetBraratroWebAllowedRestrictions":
                    AllowedRequests.Add(JsonConvert.DeserializeObject<GetAllowedRestrictionsRequest>(body));
                    answer = Allowed;
                    break;
            }
            return answer == null ? (500, "no answer") : (200, JsonConvert.SerializeObject(answer));
        }

        public void Dispose() => web.Dispose();
    }
}
