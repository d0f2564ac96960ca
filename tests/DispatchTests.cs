/*
 * Sends HTTP requests from the dispatch service to an HttpListener on loopback, and checks both
 * what arrives and how the service reacts to the reply status. TriggerAgainst starts the send,
 * serves exactly one request and answers it with a chosen status. It then returns the service's
 * result together with the method and path, content type, one custom header and the body the
 * listener saw.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Dispatch.Services.Dispatch.HttpRequest;
using Xunit;

namespace AdamNET.Tests
{
    // Dispatch: the HTTP request dispatch, sent to a listener on loopback.
    public class DispatchHttpRequestTests
    {
        private static HttpListener Listen(out string prefix)
        {
            // Port 0 lets the operating system pick a free port. The probe is stopped at once so
            // HttpListener can bind the same number.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            prefix = $"http://127.0.0.1:{port}/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            return listener;
        }

        private static async Task<(bool, string, string, string, string)> TriggerAgainst(HttpRequestSvc svc, HttpListener listener, int status)
        {
            // Trigger is started but not awaited, because its request is only answered after the
            // listener accepts it below. Awaiting it first would wait on a reply that never comes.
            var trigger = svc.Trigger();
            var context = await listener.GetContextAsync();
            string body;
            // The body is read before the response is sent, while the request stream is still
            // open.
            using (var reader = new StreamReader(context.Request.InputStream))
                body = reader.ReadToEnd();
            var request = context.Request;
            var seen = (request.HttpMethod + " " + request.Url.PathAndQuery, request.ContentType, request.Headers["X-Camera"], body);
            context.Response.StatusCode = status;
            // Closing the response completes the exchange, which lets the pending trigger finish
            // and report its result.
            context.Response.Close();
            return (await trigger, seen.Item1, seen.ContentType, seen.Item3, seen.body);
        }

        [Fact]
        public async Task PostSendsHeadersAndPayloadAndTurnsTheItemOffOnAnError()
        {
            var listener = Listen(out string prefix);
            try
            {
                var svc = new HttpRequestSvc();
                svc.RequestInfo.Verb = HttpRequestInfo.VerbType.POST;
                svc.RequestInfo.URI = prefix + "alarm/7?zone=2";
                // Headers are newline-separated "Name: value" lines. The line without a colon
                // shows that it does not stop the request. The value cam:1 arriving whole shows
                // that only the first colon splits a line.
                svc.RequestInfo.Headers = "Content-Type: application/json; charset=utf-8\nX-Camera: cam:1\nno colon here";
                svc.RequestInfo.Payload = "{\"on\":true}";

                var (ok, line, contentType, camera, body) = await TriggerAgainst(svc, listener, 200);
                Assert.True(ok);
                Assert.Equal("POST /alarm/7?zone=2", line);
                // StartsWith is used because the received content type may carry a charset suffix
                // after the media type.
                Assert.StartsWith("application/json", contentType);
                Assert.Equal("cam:1", camera);
                Assert.Equal("{\"on\":true}", body);
                // A 200 reply leaves the item enabled.
                Assert.True(svc.IsEnabled);

                (ok, _, _, _, _) = await TriggerAgainst(svc, listener, 500);
                // A 500 reply makes Trigger return false and switches the item off.
                Assert.False(ok);
                Assert.False(svc.IsEnabled);
            }
            finally
            {
                listener.Close();
            }
        }
    }
}
