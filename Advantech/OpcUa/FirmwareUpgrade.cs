/*
 * Upgrades the firmware of a networked module over UDP port 1025. Upgrade6300Firmware parses the
 * address, creates a UDP socket kept in static fields and pings the module. If the module answers,
 * it sends an ASCII command set: for boot mode it then waits five seconds, and for an IO firmware
 * download it waits for a reply. A positive result from that step opens the download form,
 * followed by an optional reset wait on success. The helper methods use the shared socket and
 * endpoint, so they only work after Upgrade6300Firmware has set them.
 */
using Advantech.AdamForm;
using Microsoft.Win32;
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Advantech.OpcUa
{
    class FirmwareUpgrade
    {
        static IPEndPoint remoteIP;
        static Socket updSocket;

        public static void Upgrade6300Firmware(string szIpAddr, string szFirmwareFile, DownloadType e_DownloadType, string i_szCommandSet, int i_resetMilliSecond)
        {
            int iRes = 0;
            bool bConnectDevice = false;
            try
            {
                // A malformed address throws here and is reported as a failed connection, like an
                // unanswered ping.
                remoteIP = new IPEndPoint(IPAddress.Parse(szIpAddr), 1025);

                updSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                updSocket.ReceiveTimeout = 3000;    //Timeout period: 3sec.
                updSocket.SendTimeout = 3000;       //Timeout period: 3sec.

                bConnectDevice = PingModule(szIpAddr);
            }
            catch (Exception)
            {
                bConnectDevice = false;
            }

            if (bConnectDevice == false)
            {
                MessageBox.Show("Failed to connect to module!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }

            // Any other download type leaves iRes at 0, which leads to the "Failed to send init
            // command" message.
            switch (e_DownloadType)
            {
                case DownloadType.Firmware:
                    // iRes is the number of bytes sent, so any nonempty command set counts as
                    // success without a reply from the module; an empty one sends 0 bytes and
                    // fails.
                    iRes = ChageToBootMode(i_szCommandSet);
                    FormWait fw = new FormWait(5000);
                    fw.ShowDialog();
                    break;
                case DownloadType.IO_Firmware:
                    iRes = DownloadM4(i_szCommandSet);
                    break;
                default:
                    break;
            }

            // A positive value means bytes sent for Firmware, or bytes received in the module's
            // reply for IO_Firmware.
            if (iRes > 0)
            {
                Thread.Sleep(1000);

                FormFwDownload frm = new FormFwDownload(szFirmwareFile, szIpAddr, true, 0); 
                frm.ShowDialog();

                // The reset wait runs only after a successful download and only for a positive
                // delay; zero or negative skips it.
                if (frm.Succeed && i_resetMilliSecond > 0)			//success
                {
                    FormWait fw = new FormWait(i_resetMilliSecond);	//wait mSec
                    fw.ShowDialog();
                    fw.Dispose();
                }


                frm.Clear();
                frm.Dispose();
            }
            else
            {
                MessageBox.Show("Failed to send init command!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }

        }

        static int ChageToBootMode(string i_szCommandSet)
        {
            int iRes = 0;

            try
            {
                byte[] bWordValueSend = (Encoding.ASCII.GetBytes(i_szCommandSet));
                iRes = updSocket.SendTo(bWordValueSend, remoteIP);
            }
            catch
            {
                iRes = 0;
                MessageBox.Show("Moudle ping error !", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }

            return iRes;
        }

        static int DownloadM4(string i_szCommandSet)
        {
            int iRes = 0;

            try
            {
                byte[] ReceiveBuffer = new byte[2046];

                //UDP connectionless - receiver
                EndPoint RecieveIP = (EndPoint)(new IPEndPoint(IPAddress.Any, 0));

                byte[] bWordValueSend = (Encoding.ASCII.GetBytes(i_szCommandSet));
                updSocket.SendTo(bWordValueSend, remoteIP);

                // The receive timeout drops from 3 s to 1 s, and this setting stays on the shared
                // socket after the call.
                updSocket.ReceiveTimeout = 1000;
                // A timeout throws, so the catch turns a silent module into 0 and shows an error.
                iRes = updSocket.ReceiveFrom(ReceiveBuffer, ref RecieveIP);
            }
            catch
            {
                iRes = 0;
                MessageBox.Show("Moudle ping error !", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }

            return iRes;
        }

        private static bool PingModule(string szIpAddr)
        {
            try
            {
                IPAddress ipAddr = IPAddress.Parse(szIpAddr);
                Ping ping = new Ping();
                PingReply pingReply = ping.Send(ipAddr);
                ping.Dispose();

                // Any status other than Success, or any exception, counts as the module being
                // unreachable.
                if (pingReply.Status != IPStatus.Success)
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
