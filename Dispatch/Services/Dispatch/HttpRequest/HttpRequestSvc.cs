/*
 * Sends the request described by an HttpRequestInfo and reports whether the server answered with a
 * success status. Trigger stores that outcome in IsEnabled, so a failed send disables the item.
 * GetObjectData and the SerializationInfo constructor round-trip Name, IsEnabled and the request
 * settings, the settings as one string from Utils.Serialize.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Dispatch.Common;
using Microsoft.Practices.Unity;
using Microsoft.VisualStudio.Services.WebApi;

namespace Dispatch.Services.Dispatch.HttpRequest
{
  [ExcludeFromCodeCoverage]
  [Serializable]
  internal class HttpRequestSvc : BaseDispatch
  {
    #region Constructor.

    [InjectionConstructor]
    public HttpRequestSvc()
    {
      Name = "HTTP Request";
      IsEnabled = true;
      RequestInfo = new HttpRequestInfo();
    }

    /// <summary>
    /// Reads back the three keys GetObjectData writes; renaming a key in only one of the two
    /// methods breaks loading of stored items.
    /// </summary>
    public HttpRequestSvc(SerializationInfo info, StreamingContext context)
    {
      Name = (string) info.GetValue("Name", typeof (string));
      IsEnabled = (bool) info.GetValue("IsEnabled", typeof (bool));
      var requestInfo = (string)info.GetValue("RequestInfo", typeof(string));
      RequestInfo = Utils.Deserialize<HttpRequestInfo>(requestInfo);
    }
    #endregion

    #region Properties.

    public HttpRequestInfo RequestInfo { get; private set; }

    #endregion
    #region Methods.

    /// <summary>
    /// Triggers the http request.
    /// </summary>
    private async Task<bool> TriggerAsync()
    {
      var success = false;
      // An invalid address skips the send and returns false without logging.
      if (RequestInfo.IsValid())
      {
        try
        {
          using (var client = new HttpClient())
          {
            // Stops HttpClient from sending "Expect: 100-continue", so bodies go out without
            // waiting for an interim reply.
            client.DefaultRequestHeaders.ExpectContinue = false;

            var baseAddress = new Uri($"{RequestInfo.GetUri().GetLeftPart(UriPartial.Authority)}/");
            var relativeUri = baseAddress.MakeRelativeUri(RequestInfo.GetUri());
            client.BaseAddress = baseAddress;
            var contentType = "text/plain";

            if (!string.IsNullOrWhiteSpace(RequestInfo.Headers))
            {
              // Each header line is split at its first colon: "X-Time: 10:30" gives name "X-Time"
              // and value "10:30" because the remaining pieces are rejoined with ':'. Lines
              // without a colon are ignored.
              foreach (var line in RequestInfo.Headers.Split(new[] {"\r\n", "\n"}, StringSplitOptions.None))
              {
                if (line.Contains(':'))
                {
                  var splitLine = line.Split(':');
                  var headerName = splitLine[0].Trim();
                  var headerValue = string.Join(":", splitLine, 1, splitLine.Length - 1).Trim();

                  if (headerName.ToLowerInvariant() == "content-type")
                  {
                    // Content-Type is kept for the body instead of being set on the client:
                    // "application/json; charset=utf-8" becomes "application/json", and the body
                    // is always encoded as UTF-8.
                    contentType = headerValue.Split(';')[0];
                    continue;
                  }
                  if (headerName.ToLowerInvariant() == "accept")
                  {
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(headerValue));
                    continue;
                  }
                  // Every other header goes onto each request this client sends.
                  client.DefaultRequestHeaders.Add(headerName, headerValue);


                }
              }
            }
            var content = new StringContent(string.Empty);
            // GET never sends a body; other verbs send the payload only when it has non-whitespace
            // text, and an empty body otherwise.
            if (RequestInfo.Verb != HttpRequestInfo.VerbType.GET && !string.IsNullOrWhiteSpace(RequestInfo.Payload))
            {
              content = new StringContent(RequestInfo.Payload, System.Text.Encoding.UTF8,  contentType);
            }
            var response = default(HttpResponseMessage);
            if (RequestInfo.Verb == HttpRequestInfo.VerbType.POST)
            {
              response = await client.PostAsync(relativeUri, content);
            }
            else if (RequestInfo.Verb == HttpRequestInfo.VerbType.PATCH)
            {
              response = await client.PatchAsync(RequestInfo.URI, content);
            }
            else if (RequestInfo.Verb == HttpRequestInfo.VerbType.PUT)
            {
              response = await client.PutAsync(relativeUri, content);
            }
            else if (RequestInfo.Verb == HttpRequestInfo.VerbType.DELETE)
            {
              response = await client.DeleteAsync(RequestInfo.URI, content);
            }
            else
            {
              response = await client.GetAsync(relativeUri);
            }

            success = response.IsSuccessStatusCode;
          }
        }
        catch (Exception e)
        {
          // Exceptions from header parsing or sending are logged and leave success false.
          LoggerSvc.Log($"Threw while triggering a HTTP request", e);
        }
      }
      return success;
    }

    public override async Task<bool> Trigger()
    {
      var successful = await TriggerAsync();
      IsEnabled = successful;
      return successful;
    }

    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      info.AddValue("Name", Name, typeof (string));
      info.AddValue("IsEnabled", IsEnabled, typeof (bool));
      info.AddValue("RequestInfo", Utils.Serialize(RequestInfo), typeof(string));
    }

    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);
    }
    #endregion
  }
}
