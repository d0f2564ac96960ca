using System;
using System.Diagnostics.CodeAnalysis;

namespace Dispatch.Services.Dispatch.HttpRequest
{
  [ExcludeFromCodeCoverage]
  [Serializable]
  internal class HttpRequestInfo
  {
    public enum VerbType
    {
      GET,
      POST,
      PUT,
      PATCH,
      DELETE
    };

    public HttpRequestInfo()
    {
      Verb = VerbType.GET;
      URI = "http://";
      Headers = string.Empty;
      Payload = string.Empty;
    }

    public VerbType Verb { get; set; }
    public string URI { get; set; }
    public string Headers { get; set; }
    public string Payload { get; set; }

    public bool IsValid()
    {
      return Uri.IsWellFormedUriString(URI, UriKind.Absolute);
    }

    public Uri GetUri()
    {
      // Stays null unless IsValid passes.
      var uri = default(Uri);
      if (IsValid())
      {
        uri = new Uri(URI);
      }
      return uri;
    }
  }
}
