// Stand-in for the web (REST) interface of an ADAM Ethernet module (a device that is not on this
// machine). It answers on one prefix: a loopback HTTP port (the tests), or as the module's web
// interface https://<module address>/ with a certificate that names that address (--cert, a
// PKCS#12 file; its CA in Mono's trust store, see README). Its accounts: GET /account/login gives
// a seed ({"seeddata"}); POST /account/login with that seed, UN and PW signs one of its accounts in
// (status 1 an Admin, 2 a User; 4 no such account, 5 a wrong password, 15 a seed it did not give)
// and sets a session cookie; GET /account/logout ends the session (7); GET /account/list gives the
// accounts by level; POST /account/create (8; 9 the name is taken, 13 the passwords differ),
// /account/update (11; 12 the old password is wrong, 13) and /account/delete with the account's own
// password (14; 4, 5). Any other request is answered only in a session, or to Basic credentials of
// one of its accounts (else 401, as the module's web server refuses them): GET /cfg/<name>
// returns the JSON object kept under <name> (404 when there is none), POST /ctl/<name> takes
// the posted object's keys into it (a null value is one not given) when it holds each of them and
// answers {"status":1}, or changes nothing and answers {"status":0} when one is not a key of that
// setting. The objects and accounts are plain state that the caller fills (Main: the command line).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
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
        // user name to level (1 Admin, 2 User); an account not in it is an Admin
        public readonly Dictionary<string, int> Levels = new Dictionary<string, int>();
        // the server certificate of an https prefix
        public X509Certificate2 Certificate;

        private HttpListener m_listener;
        private Thread m_thread;
        // the seeds given and not yet used, and the sessions' cookies to their user names
        private readonly HashSet<string> m_seeds = new HashSet<string>();
        private readonly Dictionary<string, string> m_sessions = new Dictionary<string, string>();
        private readonly Random m_random = new Random();
        private const string SESSION_COOKIE = "sid";

        public void Start()
        {
            // Mono's listener takes a server certificate only from Mono.Security (the stand-in runs under Mono)
            m_listener = Certificate == null ? new HttpListener() : (HttpListener)Type.GetType("Mono.Security.Interface.MonoTlsProviderFactory, Mono.Security, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756")
                .GetMethod("CreateHttpListener").Invoke(null, new object[] { Certificate, null, null });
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
                    Cookie session = ctx.Request.Cookies[SESSION_COOKIE];
                    bool bSession = session != null && m_sessions.ContainsKey(session.Value);
                    if (path == "account/login")
                    {
                        body = ctx.Request.HttpMethod == "POST" ? Login(ctx, JObject.Parse(new StreamReader(ctx.Request.InputStream).ReadToEnd())) : SeedData();
                        status = 200;
                    }
                    else if (!bSession && !IsAccount(ctx.Request.Headers["Authorization"]))
                    {
                        status = 401;
                        ctx.Response.AddHeader("WWW-Authenticate", "Basic realm=\"module\"");
                    }
                    else if (path.StartsWith("account/"))
                    {
                        JObject posted = ctx.Request.HttpMethod == "POST" ? JObject.Parse(new StreamReader(ctx.Request.InputStream).ReadToEnd()) : null;
                        body = Account(path.Substring(8), posted, bSession ? session.Value : null);
                        status = body == null ? 404 : 200;
                    }
                    else if (path.StartsWith("cfg/") && Configs.TryGetValue(path.Substring(4), out cfg))
                    {
                        body = cfg.ToString();
                        status = 200;
                    }
                    else if (path.StartsWith("ctl/") && ctx.Request.HttpMethod == "POST" && Configs.TryGetValue(path.Substring(4), out cfg))
                    {
                        JObject posted = JObject.Parse(new StreamReader(ctx.Request.InputStream).ReadToEnd());
                        foreach (JProperty key in posted.Properties().Where(p => p.Value.Type == JTokenType.Null).ToList())
                            key.Remove();
                        bool taken = true;
                        foreach (JProperty key in posted.Properties())
                            taken &= cfg[key.Name] != null;
                        if (taken)
                            cfg.Merge(posted);
                        body = taken ? "{\"status\":1}" : "{\"status\":0}";
                        status = 200;
                    }
                }
                byte[] data = Encoding.UTF8.GetBytes(body ?? "");
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "application/json";
                ctx.Response.OutputStream.Write(data, 0, data.Length);
                ctx.Response.Close();
            }
        }

        private string SeedData()
        {
            string szSeed = m_random.Next().ToString("X8") + m_random.Next().ToString("X8");
            m_seeds.Add(szSeed);
            return new JObject { ["seeddata"] = szSeed }.ToString();
        }

        // a seed it gave (used once) and an account's name and password: a session and its cookie
        private string Login(HttpListenerContext ctx, JObject i_posted)
        {
            string szUser = (string)i_posted["UN"];
            int iStatus = !m_seeds.Remove((string)i_posted["seeddata"] ?? "") ? 15 : Check(szUser, (string)i_posted["PW"]);
            if (iStatus == 0)
            {
                string szSession = Guid.NewGuid().ToString("N");
                m_sessions[szSession] = szUser;
                ctx.Response.AppendCookie(new Cookie(SESSION_COOKIE, szSession, "/"));
                iStatus = Level(szUser);
            }
            return Status(iStatus);
        }

        // 0 the account's password, 4 no such account, 5 another password
        private int Check(string i_szUser, string i_szPassword)
        {
            string szPassword;
            if (i_szUser == null || !Accounts.TryGetValue(i_szUser, out szPassword))
                return 4;
            return szPassword == i_szPassword ? 0 : 5;
        }

        private int Level(string i_szUser)
        {
            int iLevel;
            return Levels.TryGetValue(i_szUser, out iLevel) ? iLevel : 1;
        }

        private static string Status(int i_iStatus)
        {
            return new JObject { ["status"] = i_iStatus }.ToString();
        }

        // the account requests of a signed-in client; null for a path it does not have
        private string Account(string i_szName, JObject i_posted, string i_szSession)
        {
            switch (i_szName)
            {
                case "logout":
                    if (i_szSession != null)
                        m_sessions.Remove(i_szSession);
                    return Status(7);
                case "list":
                    JArray levels = new JArray();
                    foreach (int iLevel in new[] { 1, 2 })
                        levels.Add(new JObject { ["Level"] = iLevel == 1 ? "Admin" : "User",
                            ["Accs"] = new JArray(Accounts.Keys.Where(u => Level(u) == iLevel).Select(u => new JObject { ["UN"] = u })) });
                    return new JObject { ["Levels"] = levels }.ToString();
                case "create":
                    string szNew = (string)i_posted["New_UN"];
                    if (string.IsNullOrEmpty(szNew) || Accounts.ContainsKey(szNew))
                        return Status(9);
                    if (string.IsNullOrEmpty((string)i_posted["New_PW"]) || (string)i_posted["New_PW"] != (string)i_posted["Re_PW"])
                        return Status(13);
                    Accounts[szNew] = (string)i_posted["New_PW"];
                    Levels[szNew] = (int)i_posted["Level"];
                    return Status(8);
                case "update":
                    string szUser = (string)i_posted["UN"], szRenamed = (string)i_posted["New_UN"];
                    if (Check(szUser, (string)i_posted["PW"]) != 0)
                        return Status(12);
                    if (string.IsNullOrEmpty(szRenamed) || (szRenamed != szUser && Accounts.ContainsKey(szRenamed)) ||
                        string.IsNullOrEmpty((string)i_posted["New_PW"]) || (string)i_posted["New_PW"] != (string)i_posted["Re_PW"])
                        return Status(13);
                    int iLevelKept = Level(szUser);
                    Accounts.Remove(szUser);
                    Levels.Remove(szUser);
                    Accounts[szRenamed] = (string)i_posted["New_PW"];
                    Levels[szRenamed] = iLevelKept;
                    return Status(11);
                case "delete":
                    int iStatus = Check((string)i_posted["UN"], (string)i_posted["PW"]);
                    if (iStatus != 0)
                        return Status(iStatus);
                    Accounts.Remove((string)i_posted["UN"]);
                    Levels.Remove((string)i_posted["UN"]);
                    return Status(14);
            }
            return null;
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

        /// <summary>
        /// The module's web interface, beside the Ethernet stand-in of a module in secure mode.
        /// Arguments: --ip A (the module's address), --port P (443), --cert FILE (PKCS#12 without a
        /// password: https, else http), --account NAME=PASSWORD (an Admin), --cfg NAME=JSON (keys set
        /// in the setting NAME). The settings start as: NetworkSetting the module's own address
        /// (static, mask 255.0.0.0, its own address as gateway), AccessControl eight empty rows,
        /// sensor/profile and UserDefMBAddr empty.
        /// </summary>
        public static int Main(string[] args)
        {
            RestModule module = new RestModule();
            string szIP = "127.0.0.2", szPort = "443";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--ip") szIP = args[i + 1];
                else if (args[i] == "--port") szPort = args[i + 1];
                else if (args[i] == "--cert") module.Certificate = new X509Certificate2(args[i + 1], "");
            }
            module.Configs["NetworkSetting"] = new JObject { ["ipMd"] = 1, ["ipaddr"] = szIP, ["subnet"] = "255.0.0.0", ["gateway"] = szIP, ["hostIdle"] = 0 };
            JObject access = new JObject { ["CtlMd"] = 0 };
            for (int i = 0; i < 8; i++)
            {
                access["EN" + i] = 0;
                access["IP" + i] = "0.0.0.0";
                access["MAC" + i] = "00-00-00-00-00-00";
            }
            module.Configs["AccessControl"] = access;
            module.Configs["sensor/profile"] = new JObject();
            module.Configs["UserDefMBAddr"] = new JObject();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                int iEq = args[i + 1].IndexOf('=');
                if (args[i] == "--account") module.Accounts[args[i + 1].Substring(0, iEq)] = args[i + 1].Substring(iEq + 1);
                else if (args[i] == "--cfg") module.Configs[args[i + 1].Substring(0, iEq)].Merge(JObject.Parse(args[i + 1].Substring(iEq + 1)));
                else if (args[i] != "--ip" && args[i] != "--port" && args[i] != "--cert") throw new ArgumentException("unknown option " + args[i]);
            }
            module.Prefix = (module.Certificate != null ? "https://" : "http://") + szIP + ":" + szPort + "/";
            module.Start();
            Console.WriteLine("module web interface on " + module.Prefix + "; Ctrl+C ends it");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
