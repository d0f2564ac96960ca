/*
 * Runs a firmware or configuration-file upgrade of a network module. Upgrade6300Firmware first
 * sets the shared static UDP endpoint and socket and pings the module. It then calls
 * ChageToBootMode, which sends a command string through those fields, so they must be set before
 * that call. A positive send count hands the transfer to the FormFwDownload dialog, which may be
 * followed by a reset wait. Every failure is reported through a message box, not an exception.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using Advantech.Adam; 
using Advantech.Common;

namespace Advantech.AdamForm
{
    internal class FirmwareUpgrade
    {
        /// <summary>
        /// Static state: Upgrade6300Firmware assigns these on each call and ChageToBootMode reads
        /// them.
        /// </summary>
        private static IPEndPoint remoteIP;
        private static Socket updSocket;
        
        public static void Upgrade6300Firmware(string szIpAddr,string szFirmwareFile, DownloadType e_DownloadType, string i_szCommandSet, int i_resetMilliSecond)
        {
            int nSendCount = 0;

            try
            {             
                
                // The target is always UDP port 1025; IPAddress.Parse throws on a malformed
                // address, and the catch below turns that into the connect error.
                remoteIP = new IPEndPoint(IPAddress.Parse(szIpAddr), 1025);
                updSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                updSocket.ReceiveTimeout = 3000;
                updSocket.SendTimeout = 3000;

                if (!PingModule(szIpAddr))
                {
                    MessageBox.Show("Failed to connect to module!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }

            }
            catch (Exception)
            {
                MessageBox.Show("Failed to connect to module!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
              
            // Any other download type sends no command, so nSendCount stays 0 and the else branch
            // reports a failed init command.
            if (e_DownloadType == DownloadType.Firmware || e_DownloadType == DownloadType.ConfigurationFile)
            {
                //verify the module can under the boot mode
                nSendCount = ChageToBootMode(i_szCommandSet);
                
                FormWait fForm = new FormWait(5000);
                fForm.ShowDialog();

            }

            // SendTo's byte count only shows the datagram left the socket, since UDP gives no
            // acknowledgement.
            if (nSendCount > 0)
            {
                Thread.Sleep(1000);
                ushort wStartAddr = 0;
                // Configuration files are written from address 128 and firmware from 0.
                ushort wConfigStartAddr = 128;
                if (e_DownloadType == DownloadType.ConfigurationFile)
                    wStartAddr = wConfigStartAddr;

                FormFwDownload graForm = new FormFwDownload(szFirmwareFile, szIpAddr, true, wStartAddr);
                graForm.ShowDialog();

                // A zero or negative i_resetMilliSecond skips the reset wait, and so does a failed
                // download.
                if (graForm.Succeed && i_resetMilliSecond > 0)
                {
                   // SET RESET TIME
                    FormWait fwForm = new FormWait(i_resetMilliSecond);
                    fwForm.ShowDialog();
                    fwForm.Dispose();
                }
                graForm.Clear();//清除内存
                graForm.Dispose();

            }
            else
            {
                MessageBox.Show("Failed to send init command!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }


        private static int ChageToBootMode(string i_szCommandSet)
        {
            int nSendCount;

            try
            {
                byte[] newByteArray = Encoding.ASCII.GetBytes(i_szCommandSet);
                nSendCount = updSocket.SendTo(newByteArray, remoteIP);

            }
            catch
            {
                nSendCount = 0;
                MessageBox.Show("Moudle ping error !", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            return nSendCount;

        }


        /// <summary>
        /// Returns true only for an IPStatus.Success reply; a bad address or any exception from
        /// Ping gives false.
        /// </summary>
        private static bool PingModule(string szIpAddr)
        {
            try
            {
                IPAddress IPAdd = IPAddress.Parse(szIpAddr);

                Ping ping = new Ping();
                PingReply pingreply = ping.Send(IPAdd);
                ping.Dispose();
                if (pingreply.Status != IPStatus.Success)

                    return false;
                else
                    return true;
            }
            catch 
            {
                return false;
            }
        }

    }
 }
