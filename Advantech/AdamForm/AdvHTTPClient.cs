/*
 * Wraps one HttpClient, with its own cookie store and a 10-second timeout, to send GET, PUT, POST,
 * DELETE and PATCH requests with JSON bodies and optional Basic credentials. Every async method
 * follows the same path: it starts from a ServiceUnavailable result, attaches the stored
 * credential to the client's default headers, sends, and copies body, status and success flag into
 * an HttpResponse. Any exception is caught and turned into an InternalServerError result carrying
 * the message, so callers inspect the returned status rather than catching. Each call ends by
 * recording its status in LastStatusCode, and each synchronous method blocks on its async twin
 * through AsyncHelpers.RunSync. SetAuthorization and ClearCookies change state that later requests
 * read, so they take effect from the next call.
 */
#nullable enable
using System;
using System.Text;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Threading;
using System.Net.Sockets;
using Newtonsoft.Json;
using Advantech.EdgeHub.Library;

namespace Advantech.AdamForm
{
    public class AdvHttpClient : IDisposable, IAdvHttpClient
    {
        /// <summary>
        /// Shared by all requests; ClearCookies replaces it, and Dispose releases it together with
        /// the handler.
        /// </summary>
        private HttpClient? _client;
        /// <summary>
        /// Holds the CookieContainer, so cookies set by one response are sent on later requests
        /// until ClearCookies swaps the handler.
        /// </summary>
        private HttpClientHandler? _handler;
        /// <summary>
        /// Makes Dispose run once, so a second call, or the finalizer after an explicit Dispose,
        /// does nothing.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Base64 "user:password" text from SetAuthorization; while it is null or empty, requests
        /// leave the Authorization header as it is.
        /// </summary>
        private string? m_authorization;
        public HttpStatusCode LastStatusCode { get { return m_lastStatusCode; } }
        /// <summary>
        /// Starts at ServiceUnavailable so LastStatusCode reads as a failure before any request has
        /// completed.
        /// </summary>
        private HttpStatusCode m_lastStatusCode = HttpStatusCode.ServiceUnavailable;
        public AdvHttpClient()
        {
            _handler = new HttpClientHandler();
            _handler.CookieContainer = new System.Net.CookieContainer();
            // Passing true makes the client own the handler, so disposing the client also disposes
            // the handler.
            _client = new HttpClient(_handler, true);
            // Applies to every request; PostAsync's custom timeout can shorten this limit but not
            // extend it, because whichever limit comes first cancels the send.
            _client.Timeout = TimeSpan.FromSeconds(10);
            var timeout = _client.Timeout;
        }
        // Method to set basic authentication credentials
        public bool SetAuthorization(string user, string password)
        {
            // Example: user "a" and password "b" give "a:b", bytes 61 3A 62, encoded as "YTpi".
            // Nothing is sent here; the value is attached to the client on the next request.
            try
            {
                // Combine the username and password into "username:password" format, then encode it in Base64
                m_authorization = Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces both handler and client, which drops all cookies and any default headers,
        /// including an Authorization header set earlier; m_authorization is kept, so the next
        /// request sets the header again. The timeout is set to match the constructor.
        /// </summary>
        public void ClearCookies()
        {
            _handler = new HttpClientHandler();
            _handler.CookieContainer = new System.Net.CookieContainer();
            _client = new HttpClient(_handler, true);
            _client.Timeout = TimeSpan.FromSeconds(10);
            var timeout = _client.Timeout;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Managed objects are released only when called from Dispose, not from the finalizer,
        /// where they may already have been finalized.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            if (disposing)
            {
                _client?.Dispose();
                _handler?.Dispose();
            }

            _disposed = true;
        }
        /// <summary>
        /// The finalizer passes false, so it only marks the instance as disposed.
        /// </summary>
        ~AdvHttpClient()
        {
            Dispose(false);
        }
        public async Task<HttpResponse> GetAsync(string url)
        {
            var result = new HttpResponse { StatusCode = HttpStatusCode.ServiceUnavailable, Content = "" };

            try
            {

                // Add basic authentication information to the request header
                if (!string.IsNullOrEmpty(m_authorization))
                {
                    // Because the header lives on the shared client rather than on the request, it
                    // stays for every later request until ClearCookies replaces the client.
                    _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", m_authorization);
                }
                HttpResponseMessage response = await _client.GetAsync(url);
                // The body is read as text for every status, so error responses still return the
                // server's message in Content.
                result.Content = await response.Content.ReadAsStringAsync();
                result.StatusCode = response.StatusCode;
                result.IsSuccess = response.IsSuccessStatusCode;
            }
            catch (Exception ex)
            {
                // Handle exceptions
                Console.WriteLine("Exception: " + ex.Message);
                // This 500 is produced locally for timeouts, connection failures and other
                // exceptions, so by status alone it cannot be told apart from a real server 500;
                // here Content starts with "Exception: ". IsSuccess is not set on this path.
                result.StatusCode = HttpStatusCode.InternalServerError;
                result.Content = "Exception: " + ex.Message;
            }
            // Written after both the success and the failure path, so it matches the status of the
            // most recently completed call on this instance.
            m_lastStatusCode = result.StatusCode;
            return result;
        }
        /// <summary>
        /// Blocks the caller until GetAsync finishes and returns its result unchanged; the other
        /// synchronous methods below work the same way.
        /// </summary>
        public HttpResponse Get(string url)
        {
            return AsyncHelpers.RunSync(() => GetAsync(url));
        }
        public async Task<HttpResponse> PutAsync(string url, object requestContent)
        {
            var result = new HttpResponse { StatusCode = HttpStatusCode.ServiceUnavailable, Content = "" };
            try
            {
                // Body 
                HttpContent? httpContent = null;
                // A null body still sends empty content with a JSON content type, rather than no
                // content at all.
                if (requestContent != null)
                {
                    // Every non-null object goes through Newtonsoft serialization, so a string
                    // argument is sent as a quoted JSON string literal, unlike in PostAsync; for
                    // example, the string {} goes out as "{}" with the quotes.
                    httpContent = new StringContent(JsonConvert.SerializeObject(requestContent, Formatting.Indented), Encoding.UTF8, "application/json");
                }
                else
                {
                    // 创建一个表示空内容的StringContent
                    httpContent = new StringContent(string.Empty, Encoding.UTF8, "application/json");
                }
                // Add basic authentication information to the request header
                if (!string.IsNullOrEmpty(m_authorization))
                {
                    _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", m_authorization);
                }
                HttpResponseMessage response = await _client.PutAsync(url, httpContent);
                result.Content = await response.Content.ReadAsStringAsync();
                result.StatusCode = response.StatusCode;
                result.IsSuccess = response.IsSuccessStatusCode;
            }
            catch (Exception ex)
            {
                // Handle exceptions
                Console.WriteLine("Exception: " + ex.Message);
                result.StatusCode = HttpStatusCode.InternalServerError;
                result.Content = "Exception: " + ex.Message;
            }
            m_lastStatusCode = result.StatusCode;
            return result;
        }
        public HttpResponse Put(string url, object requestContent)
        {
            return AsyncHelpers.RunSync(() => PutAsync(url, requestContent));
        }
        public async Task<HttpResponse> PostAsync(string url, object? requestContent, TimeSpan? customTimeout)
        {
            var result = new HttpResponse { StatusCode = HttpStatusCode.ServiceUnavailable, Content = "" };
            try
            {
                // Body 
                HttpContent? httpContent = null;
                if (requestContent != null)
                {
                    // A string is taken to be JSON text already and is sent unchanged.
                    if (requestContent is string jsonString)
                    {
                        httpContent = new StringContent(jsonString, Encoding.UTF8, "application/json");
                    }
                    else if (requestContent is Newtonsoft.Json.Linq.JObject jObject)
                    {
                        // A JObject is written with its own ToString, which produces indented JSON
                        // like the serializer branch below.
                        httpContent = new StringContent(jObject.ToString(), Encoding.UTF8, "application/json");
                    }
                    else
                    {
                        httpContent = new StringContent(JsonConvert.SerializeObject(requestContent, Formatting.Indented), Encoding.UTF8, "application/json");
                    }
                }
                else
                {
                    // 创建一个表示空内容的StringContent
                    httpContent = new StringContent(string.Empty, Encoding.UTF8, "application/json");
                }
                // With a custom timeout, the token cancels the send once that span passes; without
                // one, no extra token is used. Example: 3 seconds cancels after 3 seconds, but 30
                // seconds still stops at the client's 10-second limit. Cancellation surfaces as an
                // exception and so returns the 500 result, and the using block disposes the source
                // after the response is read.
                using (var cts = customTimeout.HasValue
                                ? new CancellationTokenSource(customTimeout.Value)
                                : null)
                {
                    // Add basic authentication information to the request header
                    if (!string.IsNullOrEmpty(m_authorization))
                    {
                        _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", m_authorization);
                    }
                    HttpResponseMessage response = await _client.PostAsync(url, httpContent, cts != null ? cts.Token : CancellationToken.None);
                    result.Content = await response.Content.ReadAsStringAsync();
                    result.StatusCode = response.StatusCode;
                    result.IsSuccess = response.IsSuccessStatusCode;
                }
            }
            catch (Exception ex)
            {
                // Handle exceptions
                Console.WriteLine("Exception: " + ex.Message);
                result.StatusCode = HttpStatusCode.InternalServerError;
                result.Content = "Exception: " + ex.Message;
            }
            m_lastStatusCode = result.StatusCode;
            return result;
        }
        /// <summary>
        /// customTimeout defaults to null, which leaves only the client's 10-second timeout.
        /// </summary>
        public HttpResponse Post(string url, object? requestContent, TimeSpan? customTimeout = null)
        {
            return AsyncHelpers.RunSync(() => PostAsync(url, requestContent, customTimeout));
        }

        /// <summary>
        /// Sends no body; the overload below attaches a JSON body.
        /// </summary>
        public async Task<HttpResponse> DeleteAsync(string url)
        {
            var result = new HttpResponse { StatusCode = HttpStatusCode.ServiceUnavailable, Content = "" };
            try
            {

                // Add basic authentication information to the request header
                if (!string.IsNullOrEmpty(m_authorization))
                {
                    _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", m_authorization);
                }
                HttpResponseMessage response = await _client.DeleteAsync(url);
                result.Content = await response.Content.ReadAsStringAsync();
                result.StatusCode = response.StatusCode;
                result.IsSuccess = response.IsSuccessStatusCode;
            }
            catch (Exception ex)
            {
                // Handle exceptions
                Console.WriteLine("Exception: " + ex.Message);
                result.StatusCode = HttpStatusCode.InternalServerError;
                result.Content = "Exception: " + ex.Message;
            }
            m_lastStatusCode = result.StatusCode;
            return result;
        }
        public HttpResponse Delete(string url)
        {
            return AsyncHelpers.RunSync(() => DeleteAsync(url));
        }

        public async Task<HttpResponse> DeleteAsync(string url, object requestContent)
        {
            var result = new HttpResponse { StatusCode = HttpStatusCode.ServiceUnavailable, Content = "" };
            try
            {
                // Body 
                HttpContent? httpContent = null;
                // There is no null branch here, so a null body is serialized to the JSON text null
                // instead of being sent empty as in PutAsync and PostAsync.
                httpContent = new StringContent(JsonConvert.SerializeObject(requestContent, Formatting.Indented), Encoding.UTF8, "application/json");
                // HttpClient.DeleteAsync takes no body, so the request is built by hand and sent
                // through SendAsync.
                HttpRequestMessage deleteRequest = new HttpRequestMessage(HttpMethod.Delete, url) { Content = httpContent };
                // Add basic authentication information to the request header
                if (!string.IsNullOrEmpty(m_authorization))
                {
                    _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", m_authorization);
                }
                HttpResponseMessage response = await _client.SendAsync(deleteRequest);
                result.Content = await response.Content.ReadAsStringAsync();
                result.StatusCode = response.StatusCode;
                result.IsSuccess = response.IsSuccessStatusCode;
            }
            catch (Exception ex)
            {
                // Handle exceptions
                Console.WriteLine("Exception: " + ex.Message);
                result.StatusCode = HttpStatusCode.InternalServerError;
                result.Content = "Exception: " + ex.Message;
            }
            m_lastStatusCode = result.StatusCode;
            return result;
        }
        public HttpResponse Delete(string url, object requestContent)
        {
            return AsyncHelpers.RunSync(() => DeleteAsync(url, requestContent));
        }
        public async Task<HttpResponse> PatchAsync(string url, object? requestBody)
        {
            var result = new HttpResponse { StatusCode = HttpStatusCode.ServiceUnavailable, Content = "" };
            try
            {
                // Prepare the content you want to send in the request
                HttpContent? httpContent = null;
                // As with the delete body, a null requestBody is serialized to the JSON text null.
                httpContent = new StringContent(JsonConvert.SerializeObject(requestBody, Formatting.Indented), Encoding.UTF8, "application/json");
                // PATCH is created from its method name and sent through SendAsync, the same way
                // as the delete with a body.
                var request = new HttpRequestMessage(new HttpMethod("PATCH"), url)
                {
                    Content = httpContent
                };
                // Add basic authentication information to the request header
                if (!string.IsNullOrEmpty(m_authorization))
                {
                    _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", m_authorization);
                }
                HttpResponseMessage response = await _client.SendAsync(request);
                result.Content = await response.Content.ReadAsStringAsync();
                result.StatusCode = response.StatusCode;
                result.IsSuccess = response.IsSuccessStatusCode;
            }
            catch (Exception ex)
            {
                // Handle exceptions
                Console.WriteLine("Exception: " + ex.Message);
                result.StatusCode = HttpStatusCode.InternalServerError;
                result.Content = "Exception: " + ex.Message;
            }
            m_lastStatusCode = result.StatusCode;
            return result;
        }
        public HttpResponse Patch(string url, object? requestBody)
        {
            return AsyncHelpers.RunSync(() => PatchAsync(url, requestBody));
        }
    }
}
