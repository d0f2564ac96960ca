// Stand-in for the HttpClient extensions of Microsoft.VisualStudio.Services.WebApi: PATCH, and
// DELETE with a body, which HttpClient of .NET Framework 4.8 lacks.
using System.Net.Http;
using System.Threading.Tasks;

namespace Microsoft.VisualStudio.Services.WebApi
{
    public static class HttpClientExtensions
    {
        public static Task<HttpResponseMessage> PatchAsync(this HttpClient client, string requestUri, HttpContent content)
            => client.SendAsync(new HttpRequestMessage(new HttpMethod("PATCH"), requestUri) { Content = content });

        public static Task<HttpResponseMessage> DeleteAsync(this HttpClient client, string requestUri, HttpContent content)
            => client.SendAsync(new HttpRequestMessage(HttpMethod.Delete, requestUri) { Content = content });
    }
}
