// Stand-in for the maker's update server (the host the updater's profile addresses name). It
// serves the files of one folder over HTTP on loopback: GET /<path> returns <folder>/<path>
// (the query string is ignored), or 404. Point the program at it with the ADAM_UPDATE_SERVER
// setting, e.g. ADAM_UPDATE_SERVER=http://127.0.0.1:8780
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace UpdateServer
{
    public class UpdateFileServer : IDisposable
    {
        private readonly HttpListener m_listener = new HttpListener();
        private readonly string m_szRoot;
        private readonly Thread m_thread;

        public UpdateFileServer(int i_iPort, string i_szRoot)
        {
            m_szRoot = Path.GetFullPath(i_szRoot);
            m_listener.Prefixes.Add("http://127.0.0.1:" + i_iPort + "/");
            m_listener.Start();
            m_thread = new Thread(Serve) { IsBackground = true };
            m_thread.Start();
        }

        private void Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = m_listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string szFile = Path.GetFullPath(Path.Combine(m_szRoot, context.Request.Url.AbsolutePath.TrimStart('/')));
                using (HttpListenerResponse response = context.Response)
                {
                    if (!szFile.StartsWith(m_szRoot) || !File.Exists(szFile))
                    {
                        response.StatusCode = 404;
                        continue;
                    }
                    byte[] byData = File.ReadAllBytes(szFile);
                    response.ContentLength64 = byData.Length;
                    response.OutputStream.Write(byData, 0, byData.Length);
                }
            }
        }

        public void Dispose()
        {
            m_listener.Close();
        }

        public static void Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: UpdateServer <port> <folder>");
                return;
            }
            using (new UpdateFileServer(int.Parse(args[0]), args[1]))
            {
                Console.WriteLine("serving " + args[1] + " on http://127.0.0.1:" + args[0] + "/ (Enter stops)");
                Console.ReadLine();
            }
        }
    }
}
