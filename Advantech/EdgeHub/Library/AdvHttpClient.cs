/*
 * Wraps one HttpClient and its handler's cookie container. Each request method sends a request,
 * reads the body as a string and fills an HttpResponse with the success flag, the body, the status
 * code, the reason phrase (except in GetAsync) and the cookies the container holds for that URL.
 * Request bodies are the argument serialized by Newtonsoft.Json as indented UTF-8 JSON with
 * content type application/json. Any exception is caught and written to the console. It is
 * returned as IsSuccess false with Content set to "Exception: " plus the message, StatusCode left
 * at 0 and Cookies left null, so callers never see it thrown. Cookies build up across calls until
 * ClearCookies replaces the handler and client.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Advantech.EdgeHub.Library
{
    public class AdvHttpClient
    {
        private HttpClient _client;
        private HttpClientHandler _handler;

        /// <summary>
        /// Replaces the given handler's CookieContainer with an empty one before building the
        /// client, so cookies already on that handler are dropped; this client keeps HttpClient's
        /// default timeout.
        /// </summary>
        public AdvHttpClient(HttpClientHandler handler)
        {
            _handler = handler;
            _handler.CookieContainer = new CookieContainer();
            _client = new System.Net.Http.HttpClient(_handler);
        }

        /// <summary>
        /// Builds a new handler and client, so every stored cookie is gone and no setting from the
        /// constructor's handler carries over; the new client times out after 10 seconds.
        /// </summary>
        public void ClearCookies()
        {
            _handler = new HttpClientHandler();
            _handler.CookieContainer = new CookieContainer();
            _client = new System.Net.Http.HttpClient(_handler);
            _client.Timeout = TimeSpan.FromSeconds(10);
        }

        /// <summary>
        /// Adds to the current handler's container, so a cookie set before ClearCookies runs is
        /// lost.
        /// </summary>
        public void SetCookie(Uri uri, Cookie cookie)
        {
            _handler.CookieContainer.Add(uri, cookie);
        }

        /// <summary>
        /// Copies the container's matching CookieCollection into a new list, which is empty when no
        /// cookie matches the URI.
        /// </summary>
        public List<Cookie> GetCookies(Uri uri)
        {
            var content = _handler.CookieContainer.GetCookies(uri);
            var cookies = new List<Cookie>();
            foreach (System.Net.Cookie item in content)
            {
                cookies.Add(item);
            }
            return cookies;
        }

        public async Task<HttpResponse> GetAsync(string url)
        {
            var result = new HttpResponse();
            try
            {
                var response = await _client.GetAsync(url);
                result.IsSuccess = response.IsSuccessStatusCode;
                result.Content = await response.Content.ReadAsStringAsync();
                // Read after the response, so the list reflects what the container holds once this
                // request has finished.
                result.Cookies = GetCookies(new Uri(url));
                result.StatusCode = response.StatusCode;
            }
            catch (Exception exc)
            {
                // A non-success status does not land here; it returns through IsSuccess and
                // StatusCode with the body intact, while this branch covers cases such as network
                // errors or the client timeout.
                Console.WriteLine("Exception: " + exc.Message);
                result.IsSuccess = false;
                result.Content = "Exception: " + exc.Message;
            }
            return result;
        }

        public async Task<HttpResponse> PutAsync(string url, object requestContent)
        {
            var result = new HttpResponse();
            try
            {
                // A null argument still sends a body: an empty string tagged application/json, not
                // the text null that serializing null would give.
                HttpContent json = null;
                if (requestContent != null)
                {
                    json = new StringContent(JsonConvert.SerializeObject(requestContent, Newtonsoft.Json.Formatting.Indented), Encoding.UTF8, "application/json");
                }
                else // when requestContent is null
                {
                    json = new StringContent(string.Empty, Encoding.UTF8, "application/json");
                }
                var response = await _client.PutAsync(url, json);
                result.IsSuccess = response.IsSuccessStatusCode;
                result.Content = await response.Content.ReadAsStringAsync();
                result.Cookies = GetCookies(new Uri(url));
                result.StatusCode = response.StatusCode;
                result.ErrorMessage = response.ReasonPhrase;
            }
            catch (Exception exc)
            {
                Console.WriteLine("Exception: " + exc.Message);
                result.IsSuccess = false;
                result.Content = "Exception: " + exc.Message;
            }
            return result;
        }

        public async Task<HttpResponse> PostAsync(string url, object requestContent, TimeSpan? customTimeout)
        {
            var result = new HttpResponse();
            try
            {
                HttpContent json = null;

                if (requestContent != null)
                {
                    json = new StringContent(JsonConvert.SerializeObject(requestContent, Newtonsoft.Json.Formatting.Indented), Encoding.UTF8, "application/json");
                }
                else // when requestContent is null
                {
                    json = new StringContent(string.Empty, Encoding.UTF8, "application/json");
                }

                // With a customTimeout, the token cancels a send still pending after that span,
                // e.g. FromSeconds(3) aborts at 3 s and the exception is caught below; with null,
                // cts is null, using skips disposal, and only the client's own timeout applies.
                using (var cts = customTimeout.HasValue ? new System.Threading.CancellationTokenSource(customTimeout.Value) : null)
                {
                    var response = await _client.PostAsync(url, json, cts?.Token ?? System.Threading.CancellationToken.None);
                    result.IsSuccess = response.IsSuccessStatusCode;
                    result.Content = await response.Content.ReadAsStringAsync();
                    result.Cookies = GetCookies(new Uri(url));
                    result.StatusCode = response.StatusCode;
                    result.ErrorMessage = response.ReasonPhrase;
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine("Exception: " + exc.Message);
                result.IsSuccess = false;
                result.Content = "Exception: " + exc.Message;
            }
            return result;
        }
        /// <summary>
        /// Sends a DELETE with no body and, unlike GetAsync, also records the reason phrase.
        /// </summary>
        public async Task<HttpResponse> DeleteAsync(string url)
        {
            var result = new HttpResponse();

            try
            {
                var response = await _client.DeleteAsync(url);
                result.IsSuccess = response.IsSuccessStatusCode;
                result.Content = await response.Content.ReadAsStringAsync();
                result.Cookies = GetCookies(new Uri(url));
                result.StatusCode = response.StatusCode;
                result.ErrorMessage = response.ReasonPhrase;
                return result;
            }
            catch (Exception exc)
            {
                Console.WriteLine("Exception: " + exc.Message);
                result.IsSuccess = false;
                result.Content = "Exception: " + exc.Message;
                return result;
            }

        }
        /// <summary>
        /// Builds the request by hand because HttpClient.DeleteAsync takes no content; unlike
        /// PutAsync and PostAsync, a null requestContent is serialized, so the body is the text
        /// null.
        /// </summary>
        public async Task<HttpResponse> DeleteAsync(string url, object requestContent)
        {
            var result = new HttpResponse();

            try
            {
                var content = new StringContent(JsonConvert.SerializeObject(requestContent, Newtonsoft.Json.Formatting.Indented), Encoding.UTF8, "application/json");
                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Delete, url)
                {
                    Content = content
                };

                var response = await _client.SendAsync(request);
                result.IsSuccess = response.IsSuccessStatusCode;
                result.Content = await response.Content.ReadAsStringAsync();
                result.Cookies = GetCookies(new Uri(url));
                result.StatusCode = response.StatusCode;
                result.ErrorMessage = response.ReasonPhrase;
                return result;
            }
            catch (Exception exc)
            {
                Console.WriteLine("Exception: " + exc.Message);
                result.IsSuccess = false;
                result.Content = "Exception: " + exc.Message;
                return result;
            }
        }

        /// <summary>
        /// Internal, so it can only be called from this assembly; it sends a PATCH built with
        /// HttpMethod("PATCH") and serializes requestBody the same way, null included.
        /// </summary>
        internal async Task<HttpResponse> PatchAsync(string url, object requestBody)
        {
            var result = new HttpResponse();

            try
            {
                var content = new StringContent(JsonConvert.SerializeObject(requestBody, Newtonsoft.Json.Formatting.Indented), Encoding.UTF8, "application/json");
                HttpRequestMessage request = new HttpRequestMessage(new HttpMethod("PATCH"), url)
                {
                    Content = content
                };

                var response = await _client.SendAsync(request);
                result.IsSuccess = response.IsSuccessStatusCode;
                result.Content = await response.Content.ReadAsStringAsync();
                result.Cookies = GetCookies(new Uri(url));
                result.StatusCode = response.StatusCode;
                result.ErrorMessage = response.ReasonPhrase;
                return result;
            }
            catch (Exception exc)
            {
                Console.WriteLine("Exception: " + exc.Message);
                result.IsSuccess = false;
                result.Content = "Exception: " + exc.Message;
                return result;
            }
        }
    }
}
