/*
 * Result that each AdvHttpClient request fills in: success flag, body or exception text, status
 * code, reason phrase and cookies.
 */
using System.Collections.Generic;

namespace Advantech.EdgeHub.Library
{
    public class HttpResponse
    {
        public bool IsSuccess { get; set; }
        public string Content { get; set; }
        public List<System.Net.Cookie> Cookies { get; set; }
        public System.Net.HttpStatusCode StatusCode { get; set; }
        public string ErrorMessage { get; set; }
    }
}
