// Stand-in for the EdgeHub cloud service (a server that is not on this machine). It answers, on
// one loopback prefix, the HTTP calls that EdgeHubLib makes for sign-in, tenants, organizations
// and devices, from plain in-memory state: GET /stationList (the one station, this server),
// POST /connect/login, /connect/set/tenant, /connect/token/refresh, GET /connect/product/list,
// GET /connect/device/list?orgId=, POST /connect/device/create and /connect/device/credential,
// and the account codes (GET /connect/sso/users/<email>/active-code and /pwdresetemail, PUT
// .../active, POST /connect/sso/users/password/codevalide, PATCH .../password?mode=reset).
// Errors come as 400 with a JSON body {"code", "message", "result"}; device calls before a
// sign-in as 401. The code "sent by email" is Code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EdgeHubServer
{
    public class EdgeHubService
    {
        public class Account
        {
            public string Password;
            public bool Active = true;
        }

        public class Device
        {
            public int OrgId;
            public int Devid;
            public string Name;
            public string Type;
            public string Mac;
        }

        public string Prefix = "http://127.0.18.20:21820/";
        public string Code = "246810";
        public string TenantId = "T1", TenantName = "Plant";
        public int OrgId = 7;
        public string OrgName = "Line A";
        public string[] Products = { "ADAM-6050", "ADAM-6017" };
        public readonly Dictionary<string, Account> Accounts = new Dictionary<string, Account>();
        public readonly List<Device> Devices = new List<Device>();

        private HttpListener m_listener;
        private string m_signedIn;

        public void Start()
        {
            m_listener = new HttpListener();
            m_listener.Prefixes.Add(Prefix);
            m_listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            m_listener.Close();
        }

        private static string Error(int i_iCode, string i_szMessage)
        {
            return new JObject { ["code"] = i_iCode, ["message"] = i_szMessage, ["result"] = i_szMessage }.ToString();
        }

        private void Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = m_listener.GetContext(); }
                catch (Exception) { return; }
                string szBody = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                JObject request = szBody.StartsWith("{") ? JObject.Parse(szBody) : new JObject();
                int iStatus = 200;
                string szReply;
                lock (Accounts)
                    szReply = Answer(ctx.Request.HttpMethod, ctx.Request.Url.AbsolutePath.TrimEnd('/'), ctx.Request.QueryString, request, ref iStatus);
                byte[] byReply = Encoding.UTF8.GetBytes(szReply);
                ctx.Response.StatusCode = iStatus;
                ctx.Response.ContentType = "application/json";
                ctx.Response.OutputStream.Write(byReply, 0, byReply.Length);
                ctx.Response.Close();
            }
        }

        private string Answer(string i_szMethod, string i_szPath, System.Collections.Specialized.NameValueCollection i_query, JObject i_request, ref int io_iStatus)
        {
            string szApi = Prefix.TrimEnd('/');
            Account account;
            if (i_szPath == "/stationList")
                return new JObject { ["stationList"] = new JArray(new JObject { ["name"] = "Master Station", ["url"] = szApi, ["url_apidm"] = szApi }) }.ToString();
            if (i_szPath == "/connect/login")
            {
                if (!Accounts.TryGetValue((string)i_request["userName"] ?? "", out account) || account.Password != (string)i_request["password"])
                {
                    io_iStatus = 400;
                    return Error(4010, "Incorrect user name or password.");
                }
                if (!account.Active)
                {
                    io_iStatus = 400;
                    return Error(4200, "The user account is inactive.");
                }
                m_signedIn = (string)i_request["userName"];
                JObject org = new JObject { ["orgId"] = OrgId, ["name"] = OrgName };
                JObject tenant = new JObject { ["tenantId"] = TenantId, ["name"] = TenantName, ["org"] = new JArray(org) };
                return new JObject { ["tokenType"] = "Bearer", ["accessToken"] = "token", ["expiresIn"] = 3600, ["tenant"] = new JArray(tenant) }.ToString();
            }
            if (i_szPath.StartsWith("/connect/sso/"))
                return AnswerAccount(i_szMethod, i_szPath, i_query, i_request, ref io_iStatus);
            if (m_signedIn == null)
            {
                io_iStatus = 401;
                return Error(401, "Not signed in.");
            }
            switch (i_szPath)
            {
                case "/connect/set/tenant":
                case "/connect/token/refresh":
                    return "{}";
                case "/connect/product/list":
                    JArray products = new JArray(Products.Select((p, i) => new JObject { ["_id"] = i + 1, ["Name"] = p }));
                    return new JArray(new JObject { ["CatId"] = 1, ["Name"] = "ADAM", ["Products"] = products }).ToString();
                case "/connect/device/list":
                    return JsonConvert.SerializeObject(Devices.Where(d => d.OrgId.ToString() == i_query["orgId"]).Select(d =>
                        new { d.Devid, d.Name, d.Type, d.Mac, Deviceserial = d.Mac, Active = 0, Model = d.Type, ipAddr = "" }));
                case "/connect/device/create":
                    string szMac = (string)i_request["serialNo"];
                    if (Devices.Exists(d => d.Mac == szMac))
                    {
                        io_iStatus = 400;
                        return Error(4001, "The MAC address is repeated.");
                    }
                    Devices.Add(new Device { OrgId = (int)i_request["orgId"], Devid = Devices.Count + 1, Name = (string)i_request["name"]["en"], Type = (string)i_request["type"], Mac = szMac });
                    return "{}";
                case "/connect/device/credential":
                    Device device = Devices.Find(d => d.Mac == (string)i_request["macAddress"] && d.OrgId == (int)i_request["orgId"]);
                    if (device == null)
                    {
                        io_iStatus = 400;
                        return Error(4004, "No such device.");
                    }
                    JObject mqtt = new JObject { ["host"] = new Uri(Prefix).Host, ["port"] = 1883, ["ssl"] = false, ["username"] = "dev" + device.Devid, ["password"] = "pw" + device.Devid, ["vhost"] = "/" };
                    return new JObject { ["devId"] = device.Devid, ["name"] = device.Name, ["mac"] = device.Mac, ["uuid"] = "uuid-" + device.Devid, ["protocols"] = new JObject { ["mqtt"] = mqtt } }.ToString();
            }
            io_iStatus = 404;
            return Error(404, "Not served by the stand-in.");
        }

        /// <summary>The account codes: activation of an inactive account, password reset.</summary>
        private string AnswerAccount(string i_szMethod, string i_szPath, System.Collections.Specialized.NameValueCollection i_query, JObject i_request, ref int io_iStatus)
        {
            string[] szParts = i_szPath.Split('/');
            string szEmail = i_szPath == "/connect/sso/users/password/codevalide" ? (string)i_request["userName"] : szParts.Length > 4 ? szParts[4] : "";
            Account account;
            if (!Accounts.TryGetValue(szEmail ?? "", out account))
            {
                io_iStatus = 400;
                return Error(4004, "No such user.");
            }
            string szCode = i_szPath.EndsWith("/active") ? (string)i_request["activationCode"] :
                i_szPath.EndsWith("/codevalide") ? (string)i_request["code"] : i_query["activationCode"];
            if ((i_szPath.EndsWith("/active") || i_szPath.EndsWith("/codevalide") || i_szPath.EndsWith("/password")) && szCode != Code)
            {
                io_iStatus = 400;
                return Error(4300, "The code is not valid.");
            }
            if (i_szPath.EndsWith("/active"))
                account.Active = true;
            else if (i_szPath.EndsWith("/password"))
                account.Password = (string)i_request["password"];
            return "{}";
        }
    }
}
