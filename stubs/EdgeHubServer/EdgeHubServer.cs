// Stand-in for the EdgeHub cloud service (a server that is not on this machine). It answers, on
// one loopback prefix, the HTTP calls that EdgeHubLib makes for sign-in, tenants, organizations
// and devices, from plain in-memory state: GET /stationList (the one station, this server),
// POST /connect/login, /connect/set/tenant, /connect/token/refresh, GET /connect/product/list,
// GET /connect/device/list?orgId=, POST /connect/device/create, /connect/device/credential and
// /connect/device/credential/list, GET /connect/device/profile/<id> and /param/<id> (from the
// device's I/O counts, firmware, IoConfig and Parameters), DELETE /connect/device/delete/<id>, the
// configuration files (GET, POST, DELETE /connect/device/groupconfig), the firmware (GET
// /connect/device/firmware/dev/<id>: the Firmwares of the device's type), the update requests (POST
// /connect/device/groupconfig/ota and /connect/device/firmware/ota, kept in Otas; GET
// /connect/device/firmware/ota/dev/<id>), GET /connect/cert/profile, POST /connect/subscription/bi
// (a new account, inactive until its code), and the account codes (GET
// /connect/sso/users/<email>/active-code and /pwdresetemail, PUT .../active, POST
// /connect/sso/users/password/codevalide, PATCH .../password?mode=reset).
// Errors come as 400 with a JSON body {"code", "message", "result"}; device calls before a
// sign-in as 401. The code "sent by email" is Code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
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
            public int Active;
            public string IpAddr = "", FwVer = "";
            public int DIn, DOn, AIn, AOn, Cntn;
            public JObject IoConfig = new JObject(), Parameters = new JObject();
        }

        public class Firmware
        {
            public string Id, Model, Version, State = "Released", Comments = "";
            public DateTime ReleaseTime = DateTime.UtcNow;
        }

        public class ConfigFile
        {
            public string Id, Module, FileName, Content, Comments;
            public int Size;
            public DateTime CreateTime;
        }

        /// <summary>An update request for one device: a firmware's or a configuration file's id.</summary>
        public class Ota
        {
            public string Id, FileId;
            public int Devid, Cmd;
            public DateTime SetTime;
        }

        public string Prefix = "http://127.0.18.20:21820/";
        public string Code = "246810";
        public string TenantId = "T1", TenantName = "Plant";
        public int OrgId = 7;
        public string OrgName = "Line A";
        public string[] Products = { "ADAM-6050", "ADAM-6017" };
        public readonly Dictionary<string, Account> Accounts = new Dictionary<string, Account>();
        public readonly List<Device> Devices = new List<Device>();
        public readonly List<Firmware> Firmwares = new List<Firmware>();
        public readonly List<ConfigFile> ConfigFiles = new List<ConfigFile>();
        public readonly List<Ota> Otas = new List<Ota>();
        public int MqttPort = 1883;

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
            if (i_szPath == "/connect/subscription/bi")
            {
                string szEmail = (string)i_request["email"];
                if (Accounts.ContainsKey(szEmail ?? ""))
                {
                    io_iStatus = 400;
                    return Error(4005, "The account exists.");
                }
                Accounts[szEmail] = new Account { Active = false };
                return new JObject { ["tenantId"] = "T" + Accounts.Count, ["name"] = (string)i_request["name"], ["owner"] = szEmail }.ToString();
            }
            if (i_szPath.StartsWith("/connect/sso/"))
                return AnswerAccount(i_szMethod, i_szPath, i_query, i_request, ref io_iStatus);
            if (m_signedIn == null)
            {
                io_iStatus = 401;
                return Error(401, "Not signed in.");
            }
            Device target = Devices.Find(d => i_szPath.EndsWith("/" + d.Devid));
            if (target == null && Regex.IsMatch(i_szPath, "/[0-9]+$"))
            {
                io_iStatus = 400;
                return Error(4004, "No such device.");
            }
            switch (i_szMethod + " " + Regex.Replace(i_szPath, "/[0-9]+$", "/<id>"))
            {
                case "POST /connect/set/tenant":
                case "POST /connect/token/refresh":
                    return "{}";
                case "GET /connect/product/list":
                    JArray products = new JArray(Products.Select((p, i) => new JObject { ["_id"] = i + 1, ["Name"] = p }));
                    return new JArray(new JObject { ["CatId"] = 1, ["Name"] = "ADAM", ["Products"] = products }).ToString();
                case "GET /connect/device/list":
                    return JsonConvert.SerializeObject(Devices.Where(d => d.OrgId.ToString() == i_query["orgId"]).Select(d =>
                        new { d.Devid, d.Name, d.Type, d.Mac, Deviceserial = d.Mac, d.Active, Model = d.Type, ipAddr = d.IpAddr }));
                case "POST /connect/device/create":
                    string szMac = (string)i_request["serialNo"];
                    if (Devices.Exists(d => d.Mac == szMac))
                    {
                        io_iStatus = 400;
                        return Error(4001, "The MAC address is repeated.");
                    }
                    Devices.Add(new Device { OrgId = (int)i_request["orgId"], Devid = Devices.Select(d => d.Devid).DefaultIfEmpty().Max() + 1, Name = (string)i_request["name"]["en"], Type = (string)i_request["type"], Mac = szMac });
                    return "{}";
                case "POST /connect/device/credential":
                    Device device = Devices.Find(d => d.Mac == (string)i_request["macAddress"] && d.OrgId == (int)i_request["orgId"]);
                    if (device == null)
                    {
                        io_iStatus = 400;
                        return Error(4004, "No such device.");
                    }
                    return Credential(device).ToString();
                case "POST /connect/device/credential/list":
                    return new JArray(i_request["deviceId"].Select(id => Devices.Find(d => d.Devid == (int)id)).Where(d => d != null).Select(Credential)).ToString();
                case "GET /connect/device/profile/<id>":
                    var channel = new { Id = target.Type, target.DIn, target.DOn, target.AIn, target.AOn, target.Cntn, FwVer = target.FwVer };
                    return JsonConvert.SerializeObject(new { _id = target.Devid, name = target.Name, fw = target.FwVer, io_config = new[] { target.IoConfig }, Channel = new[] { channel } });
                case "GET /connect/device/param/<id>":
                    return new JArray(target.Parameters).ToString();
                case "DELETE /connect/device/delete/<id>":
                    Devices.Remove(target);
                    return "{}";
                case "GET /connect/device/groupconfig":
                    return JsonConvert.SerializeObject(ConfigFiles.Select(f => new { _id = f.Id, createtime = f.CreateTime, comments = f.Comments, filename = f.FileName, filesize = f.Size, downloadurl = Prefix + "groupconfig/" + f.Id, module = f.Module }));
                case "POST /connect/device/groupconfig":
                    ConfigFiles.Add(new ConfigFile { Id = "cfg" + (ConfigFiles.Count + 1), Module = (string)i_request["moduleName"], FileName = (string)i_request["name"], Size = (int)i_request["size"], Content = (string)i_request["content"], Comments = (string)i_request["comments"], CreateTime = DateTime.UtcNow });
                    return "{}";
                case "DELETE /connect/device/groupconfig":
                    ConfigFiles.RemoveAll(f => i_request["ids_cfgs"].Any(id => (string)id == f.Id));
                    return "{}";
                case "POST /connect/device/groupconfig/ota":
                case "POST /connect/device/firmware/ota":
                    string szFileId = (string)(i_request["groupCfgId"] ?? i_request["firmwareId"]);
                    if (!ConfigFiles.Exists(f => f.Id == szFileId) && !Firmwares.Exists(f => f.Id == szFileId))
                    {
                        io_iStatus = 400;
                        return Error(4004, "No such file.");
                    }
                    JArray ids = new JArray();
                    foreach (JToken id in i_request["deviceId"])
                    {
                        Otas.Add(new Ota { Id = "ota" + (Otas.Count + 1), FileId = szFileId, Devid = (int)id, Cmd = (int)i_request["cmd"], SetTime = DateTime.UtcNow });
                        ids.Add(Otas.Last().Id);
                    }
                    return new JObject { ["_id"] = ids }.ToString();
                case "GET /connect/device/firmware/dev/<id>":
                    return JsonConvert.SerializeObject(Firmwares.Where(f => f.Model == target.Type).Select(f => new { _id = f.Id, version = f.Version, state = f.State, releasetime = f.ReleaseTime, comments = f.Comments }));
                case "GET /connect/device/firmware/ota/dev/<id>":
                    var records = Otas.Where(o => o.Devid == target.Devid).OrderByDescending(o => o.SetTime).Take(10).Select(o =>
                        new { _id = o.Id, orgid = target.OrgId, devname = target.Name, fwver = Firmwares.Where(f => f.Id == o.FileId).Select(f => f.Version).FirstOrDefault(), settime = o.SetTime, cmd = o.Cmd, updatetime = o.SetTime });
                    return JsonConvert.SerializeObject(new { data = records, ota_processing = false, curfwver = target.FwVer });
                case "GET /connect/cert/profile":
                    return new JObject { ["organization"] = OrgId, ["length"] = 2048, ["md"] = "sha256", ["version"] = "v3", ["vhost"] = "/", ["useIotHub"] = false }.ToString();
            }
            io_iStatus = 404;
            return Error(404, "Not served by the stand-in.");
        }

        private JObject Credential(Device i_device)
        {
            JObject mqtt = new JObject { ["host"] = new Uri(Prefix).Host, ["port"] = MqttPort, ["ssl"] = false, ["username"] = "dev" + i_device.Devid, ["password"] = "pw" + i_device.Devid, ["vhost"] = "/" };
            return new JObject { ["devId"] = i_device.Devid, ["name"] = i_device.Name, ["mac"] = i_device.Mac, ["uuid"] = "uuid-" + i_device.Devid, ["protocols"] = new JObject { ["mqtt"] = mqtt } };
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
