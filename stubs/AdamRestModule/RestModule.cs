// Stand-in for the web (REST) interface of an ADAM Ethernet module (a device that is not on this
// machine). It answers on one loopback prefix, to a request whose Basic credentials are one of
// the accounts it holds (else 401, as the module's web server refuses them): GET /cfg/<name>
// returns the JSON object kept under <name> (404 when there is none), POST /ctl/<name> takes
// the posted object's keys into it when it holds each of them and answers {"status":1}, or
// changes nothing and answers {"status":0} when one is not a key of that setting. The objects
// and accounts are plain state that the caller fills.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace AdamRestModule
{
    public class RestModule
    {
        public string Prefix = "http://127.0.0.1:8480/";
        public readonly Dictionary<string, JObject> Configs = new Dictionary<string, JObject>();
        // user name to password
        public readonly Dictionary<string, string> Accounts = new Dictionary<string, string>();

        private HttpListener m_listener;
        private Thread m_thread;

        public void Start()
        {
            m_listener = new HttpListener();
            m_listener.Prefixes.Add(Prefix);
            m_listener.Start();
            m_thread = new Thread(Serve) { IsBackground = true };
            m_thread.Start();
        }

        public void Stop()
        {
            m_listener.Close();
        }

        private void Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = m_listener.GetContext(); }
                catch (Exception) { return; }
                string path = ctx.Request.Url.AbsolutePath.Trim('/');
                string body = "";
                int status = 404;
                lock (Configs)
                {
                    JObject cfg;
                    if (!IsAccount(ctx.Request.Headers["Authorization"]))
                    {
                        status = 401;
                        ctx.Response.AddHeader("WWW-Authenticate", "Basic realm=\"module\"");
                    }
                    else if (path.StartsWith("cfg/") && Configs.TryGetValue(path.Substring(4), out cfg))
                    {
                        body = cfg.ToString();
                        status = 200;
                    }
                    else if (path.StartsWith("ctl/") && ctx.Request.HttpMethod == "POST" && Configs.TryGetValue(path.Substring(4), out cfg))
                    {
                        JObject posted = JObject.Parse(new StreamReader(ctx.Request.InputStream).ReadToEnd());
                        bool taken = true;
                        foreach (JProperty key in posted.Properties())
                            taken &= cfg[key.Name] != null;
                        if (taken)
                            cfg.Merge(posted);
                        body = taken ? "{\"status\":1}" : "{\"status\":0}";
                        status = 200;
                    }
                }
                byte[] data = Encoding.UTF8.GetBytes(body);
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "application/json";
                ctx.Response.OutputStream.Write(data, 0, data.Length);
                ctx.Response.Close();
            }
        }

        // "Basic " and the Base64 of "user:password"
        private bool IsAccount(string i_szAuthorization)
        {
            if (i_szAuthorization == null || !i_szAuthorization.StartsWith("Basic "))
                return false;
            string szPassword, szPair;
            try { szPair = Encoding.UTF8.GetString(Convert.FromBase64String(i_szAuthorization.Substring(6).Trim())); }
            catch (FormatException) { return false; }
            int iColon = szPair.IndexOf(':');
            return iColon >= 0 && Accounts.TryGetValue(szPair.Substring(0, iColon), out szPassword) && szPassword == szPair.Substring(iColon + 1);
        }
    }
}
