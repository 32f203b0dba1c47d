// Test helper shared by the front plug-in tests: an HTTP server on a free 127.0.0.1 port; the test's handler answers each
// request, given its path and body, with a status and a body (none when null).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Front.Tests.Shared
{
    internal sealed class LocalWeb : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Func<string, string, (int Status, string Body)> answer;

        public LocalWeb(Func<string, string, (int Status, string Body)> answer)
        {
            this.answer = answer;
            // A probe on port 0 finds a free port and releases it at once, so HttpListener can
            // register the prefix on it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseAddress = $"http://127.0.0.1:{port}/";
            listener.Prefixes.Add(BaseAddress);
            listener.Start();
            // The thread is a background thread, so it does not keep the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string BaseAddress { get; }

        private void Serve()
        {
            // Requests are handled one at a time on this thread, in arrival order.
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    // GetContext throws once Dispose closes the listener; returning here ends the
                    // thread.
                    return;
                }
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                // The handler gets the URL path without the query string and the whole request
                // body, read as UTF-8.
                var (status, text) = answer(context.Request.Url.AbsolutePath, body);
                context.Response.StatusCode = status;
                // A null body sends the status alone, with no content.
                if (text != null)
                {
                    var bytes = Encoding.UTF8.GetBytes(text);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                // Closing the response sends it to the client and frees the connection.
                context.Response.Close();
            }
        }

        public void Dispose() => listener.Close();
    }
}
