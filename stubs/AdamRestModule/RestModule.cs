// Stand-in for the web (REST) interface of an ADAM Ethernet module (a device that is not on this
// machine). It answers on one loopback prefix: GET /cfg/<name> returns the JSON object kept
// under <name> (404 when there is none), POST /ctl/<name> merges the posted object's keys into
// it. The objects are plain state that the caller fills.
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
                    if (path.StartsWith("cfg/") && Configs.TryGetValue(path.Substring(4), out cfg))
                    {
                        body = cfg.ToString();
                        status = 200;
                    }
                    else if (path.StartsWith("ctl/") && ctx.Request.HttpMethod == "POST")
                    {
                        string name = path.Substring(4);
                        JObject posted = JObject.Parse(new StreamReader(ctx.Request.InputStream).ReadToEnd());
                        if (!Configs.TryGetValue(name, out cfg)) Configs[name] = cfg = new JObject();
                        cfg.Merge(posted);
                        body = "{\"status\":1}";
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
    }
}
