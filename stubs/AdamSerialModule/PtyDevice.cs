// Part of the serial stand-ins (devices that are not on this machine): reading requests from a
// serial device file (a pseudo-terminal such as one end of `socat pty,raw,echo=0,link=A
// pty,raw,echo=0,link=B`) and writing the answers back, for the module and coordinator stand-ins.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace AdamSerialModule
{
    public abstract class PtyDevice
    {
        public string Device = "";

        private FileStream m_file;
        private Thread m_thread;
        private volatile bool m_bRun;
        protected readonly List<byte> m_buffer = new List<byte>();

        public void Start()
        {
            m_file = new FileStream(Device, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            m_bRun = true;
            m_thread = new Thread(ReadLoop) { IsBackground = true };
            m_thread.Start();
        }

        public void Stop()
        {
            m_bRun = false;
            try
            {
                m_file.Close();
            }
            catch (Exception)
            {
            }
        }

        private void ReadLoop()
        {
            byte[] byBuf = new byte[256];
            try
            {
                int iRead;
                while (m_bRun && (iRead = m_file.Read(byBuf, 0, byBuf.Length)) > 0)
                {
                    for (int i = 0; i < iRead; i++)
                        m_buffer.Add(byBuf[i]);
                    byte[] byReply;
                    while (TakeRequest(out byReply))
                        if (byReply != null)
                        {
                            m_file.Write(byReply, 0, byReply.Length);
                            m_file.Flush();
                        }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>Takes one whole request off m_buffer and makes its reply (null: none); false while no whole request is there.</summary>
        protected abstract bool TakeRequest(out byte[] o_byReply);
    }
}
