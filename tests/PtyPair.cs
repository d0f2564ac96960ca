using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace AdamNET.Tests
{
    // Two pseudo-terminals joined by socat, in a folder of their own: the program opens COM n on
    // the one that the setting ADAM_COMn names, a stand-in serves the other (Device).
    internal sealed class PtyPair : IDisposable
    {
        private readonly Process m_socat;
        private readonly int m_iCom;
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "adam" + Guid.NewGuid().ToString("N"));

        public PtyPair(int i_iCom)
        {
            m_iCom = i_iCom;
            Directory.CreateDirectory(Dir);
            m_socat = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + Dir + "/a pty,raw,echo=0,link=" + Dir + "/b") { UseShellExecute = false });
            for (int i = 0; i < 50 && !File.Exists(Dir + "/b"); i++)
                Thread.Sleep(100);
            Environment.SetEnvironmentVariable("ADAM_COM" + i_iCom, Dir + "/a");
        }

        // the stand-in's end
        public string Device
        {
            get { return Dir + "/b"; }
        }

        public void Dispose()
        {
            m_socat.Kill();
            m_socat.WaitForExit();
            Environment.SetEnvironmentVariable("ADAM_COM" + m_iCom, null);
            Directory.Delete(Dir, true);
        }
    }
}
