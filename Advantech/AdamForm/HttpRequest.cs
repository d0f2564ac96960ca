/*
 * Sends one HTTP request per call through HttpWebRequest and returns the response body as a
 * string. Callers first set optional state through the Set methods: a JSON body, a Host header or
 * Basic credentials. They then call SendRestfulRequest, which stores the URL and method and runs
 * SendRequest. The stored state persists between calls on the same instance.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using Advantech.Adam;
namespace Advantech.AdamForm
{
	public class HttpRequest
    {
        /// <summary>
        /// Both values are in milliseconds. RQ_TIME_OUT limits GetResponse and GetRequestStream,
        /// and RQ_RW_TIME_OUT limits each read or write on the streams.
        /// </summary>
        private const int RQ_TIME_OUT = 10000;
        private const int RQ_RW_TIME_OUT = 1000;

		public HttpRequest()
        {
			this.URL = "";
			this.JsonifyString = "" ;
			this.HasData		= false;
			this.Method = HttpRequestMethod.GET;
            this.userName = null;
            this.password = null;
            this.Host = "";
        }

		protected string Host { get; set; }
		protected string URL { get; set; }
		protected string JsonifyString { get; set; }
		protected bool HasData { get; set; }
		protected HttpRequestMethod Method { get; set; }
        protected string userName { get; set; }
        protected string password { get; set; }



        /// <summary>
        /// HasData is set here and no shown method clears it, so later POSTs on this instance send
        /// the same body again.
        /// </summary>
        public void SetJsonifyString(string jsonStr)
		{
			this.JsonifyString = jsonStr;
			this.HasData = true;
		}
        public void SetHost(string host)
        {
            this.Host = host;
        }
        public void SetLoginInfo(string account, string password)
        {
            this.userName = account;
            this.password = password;
        }
		public bool SendRestfulRequest(HttpRequestMethod method, string URL,out string o_szRestult)
		{
			o_szRestult = "";
			this.URL = URL;
			this.Method = method;
        

			bool bRet = this.SendRequest(out o_szRestult);
     
			return bRet;
		}

 
        protected bool SendRequest(out string resultStr)
        {
            HttpWebRequest req;
            HttpWebResponse resp = null;

            try
            {
                req = (HttpWebRequest)WebRequest.Create(this.URL);
                req.Timeout = RQ_TIME_OUT;
                // The enum name becomes the HTTP verb, so HttpRequestMethod.POST gives "POST".
                req.Method = this.Method.ToString();

                if (userName != null && password != null)
                {
                    // Builds a Basic authentication header from base64 of "account:password" in
                    // ASCII, so non-ASCII characters are sent as '?'. The header is added only
                    // when both values are non-null.
                    req.Headers.Add("Authorization",
                            "Basic " + Convert.ToBase64String(
                                Encoding.ASCII.GetBytes(userName + ":" + password)));
                }
                if(Host != "")
                {
                    req.Host = Host;
                }
                req.KeepAlive = false;

                req.ReadWriteTimeout = RQ_RW_TIME_OUT;
                if (this.HasData == true && this.Method == HttpRequestMethod.POST)
                {
                    // The body is sent without waiting for a 100-Continue reply. Because this is
                    // set on the ServicePoint, it applies to every request to the same host.
                    req.ServicePoint.Expect100Continue = false;
                    req.ContentType = "application/json";
                    byte[] btBodys = Encoding.UTF8.GetBytes(this.JsonifyString);

                    req.ContentLength = btBodys.Length;
                    using (Stream stream = req.GetRequestStream())
                    {
                        stream.Write(btBodys, 0, btBodys.Length);
                        stream.Flush();
                        stream.Close();
                    }
                }

				// GetResponse throws a WebException for error statuses such as 404, and the catch
				// handles it. The else branch is reached only for other non-200 codes, for example
				// 204.
				resp = (HttpWebResponse)req.GetResponse();

                if (resp.StatusCode == HttpStatusCode.OK)
				{
					string strCurrValue;
					using (StreamReader sr = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
					{
						strCurrValue = sr.ReadToEnd();
					}
					resultStr = strCurrValue;
					return true;
				}
				else
				{
					resultStr = "";
					return false;
				}

			}
			catch (Exception r)
			{
                // On failure the caller gets the exception text instead of a body. A false return
                // with non-empty text means an exception, and false with empty text means a
                // non-200 status.
                resultStr = r.ToString();
				return false;
			}
			finally
			{
				if (resp != null)
				{
					resp.Close();
				}
			}
        }


    }

}
