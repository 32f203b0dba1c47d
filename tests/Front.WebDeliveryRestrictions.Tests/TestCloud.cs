// Test helper: the front's cloud for the tests, serving the plug-in's two cloud routes on 127.0.0.1 with data the test makes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebAllowedDeliveryRestrictions;
using galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebDeliveryRestrictions;
using Newtonsoft.Json;

namespace Front.WebDeliveryRestrictions.Tests
{
    internal sealed class TestCloud : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        public TestCloud()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseAddress = $"http://127.0.0.1:{port}/";
            listener.Prefixes.Add(BaseAddress);
            listener.Start();
            Task.Run(Serve);
        }

        public string BaseAddress { get; }
        public GetDeliveryRestrictionsResponse Restrictions { get; set; }
        public GetAllowedRestrictionsResponse Allowed { get; set; }
        public int RestrictionsCalls { get; private set; }
        public List<GetAllowedRestrictionsRequest> AllowedRequests { get; } = new List<GetAllowedRestrictionsRequest>();

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                object answer = null;
                var body = new StreamReader(context.Request.InputStream).ReadToEnd();
                switch (context.Request.Url.AbsolutePath)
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
                context.Response.StatusCode = answer == null ? 500 : 200;
                var bytes = Encoding.UTF8.GetBytes(answer == null ? "no answer" : JsonConvert.SerializeObject(answer));
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose() => listener.Close();
    }
}
