/*
 * Runs a secure-mode configuration exchange with devices over UDP on port 5048. RefreshAes uses an
 * X25519 agreement and SHA-256 to derive a 16-byte AES key, and returns the local public key in
 * DER form. Login sends that public key through SendConnectionRequest and then sends the encrypted
 * credentials through SendLoginRequest. Query and setup calls reuse the same key: each request is
 * a 56-byte header from BuildSecureModeHeader followed by a marker, a fresh 12-byte nonce, a
 * 16-byte tag and the Aes128CcmHelper ciphertext. Every exchange opens its own socket bound to a
 * chosen local address, sends once, then polls for replies until a timeout budget runs out.
 */
using Advantech.Adam;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Nist;
using Org.BouncyCastle.Asn1.Sec;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Agreement;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Macs;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace Advantech.AdamForm.AdamRestfulLib
{
    /// <summary>
    /// The only state is the static message counter m_byMsgID, which every caller of
    /// SetAdamInformationSec shares; all other data lives in locals for the length of one call.
    /// </summary>
    internal static class SecureModeApi
    {
        /// <summary>
        /// Destination port for every datagram sent here, whether the target is the broadcast
        /// address or a single device address.
        /// </summary>
        internal const int ADAMCONFIG_PORT = 5048;
        /// <summary>
        /// Size of every receive buffer, so one reply is read into at most 1200 bytes.
        /// </summary>
        internal const int ADAMTCP_BUFSIZE = 1200;

        /// <summary>
        /// Message ID for setup commands. It is advanced before each SetAdamInformationSec call and
        /// goes 0, 1, … 0xFF, then back to 0, so the byte cast in that method always holds the full
        /// value.
        /// </summary>
        static Int32 m_byMsgID;

        /// <summary>
        /// Lays the secure payload into a packet whose first 56 bytes already hold the header: the
        /// marker at 56..59, the nonce from 60, the tag right after it, then the ciphertext. With a
        /// 12-byte nonce and a 16-byte tag, the tag starts at 72 and the ciphertext at 88, which
        /// are the same offsets replies are parsed at. combinedData must be at least 60 + nonce +
        /// tag + ciphertext bytes long; callers size it as header plus combinedLength, so the last
        /// copy ends exactly at the array end.
        /// </summary>
        public static void AssignAlternativedata(byte[] nonce, byte[] tag, byte[] encrypedData, ref byte[] combinedData)
        {
            // Writing starts at 60, just past the four marker bytes written below.
            int pos = 60;
            combinedData[56] = 0x55;
            combinedData[57] = 0xAA;
            combinedData[58] = 0x55;
            combinedData[59] = 0xAA;

            // nonce 12 bytes
            Array.Copy(nonce, 0, combinedData, pos, nonce.Length);
            pos += nonce.Length;

            // tag 16 bytes
            Array.Copy(tag, 0, combinedData, pos, tag.Length);
            pos += tag.Length;

            // ciphertext N bytes
            Array.Copy(encrypedData, 0, combinedData, pos, encrypedData.Length);
        }
        /// <summary>
        /// Wraps the raw 32-byte X25519 key in a SubjectPublicKeyInfo that holds only the algorithm
        /// OID, with no parameters. By DER rules that is a 2-byte outer SEQUENCE header, a 7-byte
        /// algorithm SEQUENCE and a 35-byte BIT STRING (2 header bytes, 1 unused-bits byte, 32 key
        /// bytes), 44 bytes in all. SendConnectionRequest copies this result into its packet.
        /// </summary>
        public static byte[] ConvertX25519PublicKeyToDer(X25519PublicKeyParameters publicKey)
        {
            byte[] encoded = new byte[32];
            publicKey.Encode(encoded, 0); // 只輸出 raw 32 bytes

            // 建立 SubjectPublicKeyInfo 結構
            var algId = new AlgorithmIdentifier(new DerObjectIdentifier("1.3.101.110")); // X25519 OID
            var spki = new SubjectPublicKeyInfo(algId, encoded);

            return spki.GetDerEncoded(); // 這會回傳 DER-encoded 的公鑰
        }
        /// <summary>
        /// Tries each local interface address from AdamSocket.GetLocalNetwork in order. For each
        /// one it broadcasts the connection request and, only if that succeeds, broadcasts the
        /// login through the same interface. It stops at the first address where both steps
        /// succeed. It returns false when no address list is available or the list is empty;
        /// otherwise it returns the result of the last attempt. The DER public key and the AES key
        /// are passed on unchanged to the two requests.
        /// </summary>
        public static bool Login(int i_iTimeout, AdamInformation i_adamObject, String userName, String password, byte[] utSidePublicKeyDer, byte[] aesKey)
        {
            string[] localNetwork;
            bool result = false;
            ArrayList ips = new ArrayList();

            if (AdamSocket.GetLocalNetwork(out localNetwork))
            {
                foreach (String ip in localNetwork)
                {
                    // Binding to ip makes the broadcast leave through that interface, and the
                    // reply is read back on the same socket.
                    result = SendConnectionRequest("255.255.255.255", i_iTimeout, ip, utSidePublicKeyDer);
                    if (result)
                    {
                        // Waits one second after an accepted connection request before the
                        // encrypted login is sent.
                        Thread.Sleep(1000);
                        result = SendLoginRequest("255.255.255.255", i_iTimeout, ip, i_adamObject, userName, password, aesKey);
                        if (result)
                        {
                            break;
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Sends one encrypted setup command of type i_infoType for the device in i_adamObject as a
        /// broadcast from i_szBindIP. It then reads replies until one matches the device's MAC
        /// bytes in the request header. The result is true only when that matching reply carries
        /// all-zero status bytes at 56..59; the first matching reply ends the wait either way. All
        /// exceptions are swallowed and leave the result false.
        /// </summary>
        public static bool SetAdamInformationSec(AdamInfoType i_infoType, int i_iTimeout, AdamInformation i_adamObject, String i_szBindIP, byte[] aesKey)
        {
            int n;
            byte[] receive = new byte[ADAMTCP_BUFSIZE];
            bool result;
            // Advances the shared counter before building the command, so consecutive setup
            // commands carry different IDs within the 0..255 range.
            if (m_byMsgID == 0xFF)
                m_byMsgID = 0;
            else
                m_byMsgID++;

            // Command 0x6030 together with the device MAC in the header; the reply check further
            // down compares the MAC area against this header.
            byte[] secureAdamSetupCmd = BuildSecureModeHeader(0x6030, i_adamObject.Mac);

            // The plaintext comes from AdamSocket.BuildAdamSetupCommandPacket with the current
            // message ID, and it is encrypted under a fresh random nonce.
            PrepareAdamSetupCommand(i_infoType, i_adamObject, (byte)m_byMsgID, aesKey, out byte[] nonce, out byte[] tag, out byte[] combinedData);
            // Counts the four marker bytes plus nonce, tag and ciphertext. For example 4 + 12 + 16
            // + 100 = 132, stored big-endian below as 0x00 at 54 and 0x84 at 55.
            int combinedLength = 4 + nonce.Length + tag.Length + combinedData.Length;

            int adamHeaderLength = secureAdamSetupCmd.Length;
            

            // 將 nonce + tag + encrypted data 寫入 setupCmd 的 payload 區域
            secureAdamSetupCmd[54] = (byte)(combinedLength >> 8);
            secureAdamSetupCmd[55] = (byte)(combinedLength & 0xFF);
            // Header (56) plus combinedLength gives a buffer that exactly fits what
            // AssignAlternativedata writes.
            byte[] fullPacket = new byte[adamHeaderLength + combinedLength];
            Array.Copy(secureAdamSetupCmd, fullPacket, adamHeaderLength);
            AssignAlternativedata(nonce, tag, combinedData, ref fullPacket);

            // Binding to port 0 lets the system pick a free local port; any reply comes back to
            // that port on this socket.
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            IPEndPoint broadcastEP = new IPEndPoint(IPAddress.Parse("255.255.255.255"), SecureModeApi.ADAMCONFIG_PORT);
            IPEndPoint bindEP = new IPEndPoint(IPAddress.Parse(i_szBindIP), 0);
            socket.Bind(bindEP);
            EndPoint remoteEP = new IPEndPoint(IPAddress.Any, 0);

            result = false;
            try
            {
                // Timeout budget: each poll that finds the socket not writable sleeps 10 ms and
                // counts as one 50 ms step. With i_iTimeout 1000 that allows 20 such steps. Polls
                // that find the socket writable do not use up the budget.
                long loop = 0;
                while ((loop * 50) < i_iTimeout)
                {
                    if (socket.Poll(10, SelectMode.SelectWrite))
                    {
                        // A send counts as done only when the whole packet went out in one
                        // datagram.
                        if (socket.SendTo(fullPacket, SocketFlags.None, broadcastEP) == fullPacket.Length)
                        {
                            result = true;
                            break;
                        }
                    }
                    else
                    {
                        Thread.Sleep(10);
                        loop++;
                    }
                }

                if (result)
                {
                    result = false;
                    loop = 0;
                    // Receive budget: each idle poll sleeps 45 ms and counts as one 50 ms step. A
                    // reply that does not match sleeps 20 ms and continues without using the
                    // budget.
                    while ((loop * 50) < i_iTimeout)
                    {
                        if (socket.Poll(10, SelectMode.SelectRead))
                        {
                            Thread.Sleep(10);
                            n = socket.ReceiveFrom(receive, SocketFlags.None, ref remoteEP);
                            // A marked reply is split as nonce 60..71, tag 72..87 and ciphertext
                            // from 88 up to the datagram length n. receive is then replaced by the
                            // decrypted plaintext, so the checks below apply to the inner packet.
                            // An unmarked reply leaves receive as the 1200-byte buffer, which can
                            // never pass the 60-byte length test.
                            if (receive[56] == 0x55 &&
                                receive[57] == 0xAA &&
                                receive[58] == 0x55 &&
                                receive[59] == 0xAA)
                            {
                                byte[] n_nonce = new byte[12];
                                Array.Copy(receive, 60, n_nonce, 0, 12);
                                byte[] n_tag = new byte[16];
                                Array.Copy(receive, 72, n_tag, 0, 16);
                                byte[] n_ciphertext = new byte[(n-88)];
                                Array.Copy(receive, 88, n_ciphertext, 0, (n - 88));
                                receive = Aes128CcmHelper.Decrypt(aesKey, n_nonce, n_ciphertext, n_tag, null);
                            }
                            // Accepts only a 60-byte plaintext whose MAC area matches the request
                            // header at offsets +0 to +3 and +5 to +7.
                            if (receive.Length == 60 &&
                                receive[AdamInformation.CATEGORY_MAC_ADDRESS] == fullPacket[AdamInformation.CATEGORY_MAC_ADDRESS] &&
                                receive[AdamInformation.CATEGORY_MAC_ADDRESS + 1] == fullPacket[AdamInformation.CATEGORY_MAC_ADDRESS + 1] &&
                                receive[AdamInformation.CATEGORY_MAC_ADDRESS + 2] == fullPacket[AdamInformation.CATEGORY_MAC_ADDRESS + 2] &&
                                receive[AdamInformation.CATEGORY_MAC_ADDRESS + 3] == fullPacket[AdamInformation.CATEGORY_MAC_ADDRESS + 3] &&
                                receive[AdamInformation.CATEGORY_MAC_ADDRESS + 5] == fullPacket[AdamInformation.CATEGORY_MAC_ADDRESS + 5] &&
                                receive[AdamInformation.CATEGORY_MAC_ADDRESS + 6] == fullPacket[AdamInformation.CATEGORY_MAC_ADDRESS + 6] &&
                                receive[AdamInformation.CATEGORY_MAC_ADDRESS + 7] == fullPacket[AdamInformation.CATEGORY_MAC_ADDRESS + 7])
                            {
                                // All-zero status at 56..59 means the device accepted the setup;
                                // any other value returns false. Either way the loop stops at this
                                // first matching reply.
                                if (receive[56] == 0 &&
                                    receive[57] == 0 &&
                                    receive[58] == 0 &&
                                    receive[59] == 0)
                                    result = true;
                                else
                                    result = false;
                                break;
                            }
                            else
                            {
                                Thread.Sleep(20);
                                continue;
                            }
                        }
                        else
                        {
                            Thread.Sleep(45);
                            loop++;
                        }
                    }
                }
            }
            catch
            {
            }

            broadcastEP = null;
            socket = null;

            return result;
        }
        /// <summary>
        /// Sends the unencrypted key-exchange request: a header with command 0x6000 and no MAC,
        /// then the marker, four fixed bytes, a 2-byte key length and the DER public key. The
        /// result is true if any reply read before the budget runs out has a zero 32-bit value at
        /// offset 60. Socket errors and all other exceptions return false.
        /// </summary>
        public static bool SendConnectionRequest(string i_szIP, int i_iTimeout, string i_szBindIP, byte[] publicKeyDer)
        {
            int loop;
            bool result;
            byte[] Setup4 = new byte[ADAMTCP_BUFSIZE];

            // 建立基礎標頭
            byte[] BuffSetup4 = BuildSecureModeHeader(0x6000, null);

            Socket socket;
            IPEndPoint remoteEP;
            EndPoint remote;

            int headerLength = BuffSetup4.Length;
            // Ten bytes of fixed fields: the 4-byte marker, 4 fixed bytes and a 2-byte length.
            // With the 44-byte DER key from ConvertX25519PublicKeyToDer this gives 54, so the full
            // packet is 56 + 54 = 110 bytes.
            int innerPayloadLength = 10 + publicKeyDer.Length; // 假設固定欄位 + 公鑰資料長度
            BuffSetup4[54] = (Byte)(innerPayloadLength >> 8);
            BuffSetup4[55] = (Byte)(innerPayloadLength & 0xff);
            byte[] fullPacket = new byte[headerLength + innerPayloadLength];
            Array.Copy(BuffSetup4, fullPacket, headerLength);

            fullPacket[56] = 0x55;
            fullPacket[57] = 0xAA;
            fullPacket[58] = 0x55;
            fullPacket[59] = 0xAA;

            fullPacket[60] = 0x00;
            fullPacket[61] = 0x00;
            fullPacket[62] = 0x01;
            fullPacket[63] = 0x00;

            //public key len
            fullPacket[64] = 0x00;
            // Only the low byte of the length is filled, and the high byte at 64 is always 0, so
            // the field can hold key lengths up to 255.
            fullPacket[65] = (byte)publicKeyDer.Length;

            // 複製公鑰資料
            Array.Copy(publicKeyDer, 0, fullPacket, 66, publicKeyDer.Length);
            // 廣播或單播設定
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // i_szIP may be the broadcast address, as Login passes it, or a single device address.
            remoteEP = new IPEndPoint(IPAddress.Parse(i_szIP), SecureModeApi.ADAMCONFIG_PORT);
            remote = new IPEndPoint(IPAddress.Any, 0);
            AdamMacComparer myComparer = new AdamMacComparer();
            IPEndPoint bindEP = new IPEndPoint(IPAddress.Parse(i_szBindIP), 0);
            socket.Bind(bindEP);

            result = false;
            try
            {
                loop = 0;
                while ((loop * 50) < i_iTimeout)
                {
                    if (socket.Poll(10, SelectMode.SelectWrite))
                    {
                        if (socket.SendTo(fullPacket, SocketFlags.None, remoteEP) == fullPacket.Length)
                        {
                            result = true;
                            break;
                        }
                    }
                    else
                    {
                        Thread.Sleep(10);
                        loop++;
                    }
                }

                if (result)
                {
                    result = false;
                    loop = 0;
                    // A reply does not end this loop. It runs until idle polls use up the budget,
                    // and any reply read along the way can set the result to true; nothing sets it
                    // back to false.
                    while ((loop * 50) < i_iTimeout)
                    {
                        if (socket.Poll(10, SelectMode.SelectRead))
                        {
                            socket.ReceiveFrom(Setup4, SocketFlags.None, ref remote);
                            // A zero test gives the same answer whatever the byte order
                            // BitConverter uses, so the four bytes from 60 only need to be all
                            // zero.
                            if (BitConverter.ToInt32(Setup4, 60) == 0)
                                result = true;
                        }
                        else
                        {
                            Thread.Sleep(45);
                            loop++;
                        }
                    }
                }
            }
            catch (SocketException SE)
            {
                result = false;
            }
            catch (Exception E)
            {
                result = false;
            }

            remoteEP = null;
            socket = null;
            return result;
        }
        /// <summary>
        /// Sends the encrypted credentials: a header with command 0x6020 and the device MAC,
        /// followed by nonce, tag and the ciphertext from PrepareLoginInfo. The reply is not
        /// decrypted here. The result is true if any reply has a zero 32-bit value at offset 88,
        /// which is where the ciphertext starts in the marked layout. The send and receive loops
        /// share the budget rules of SendConnectionRequest.
        /// </summary>
        public static bool SendLoginRequest(string i_szIP, int i_iTimeout, string i_szBindIP, AdamInformation i_adamObject, String userName, String password, byte[] aesKey)
        {
            int loop;
            bool result;
            byte[] Setup3 = new byte[ADAMTCP_BUFSIZE];
            byte[] BuffSetup3 = BuildSecureModeHeader(0x6020, i_adamObject.Mac);
            int headerLength = BuffSetup3.Length;
            
            PrepareLoginInfo(aesKey, out byte[] nonce, out byte[] tag, userName, password, out byte[] combinedData);
            // Same length rule as the other encrypted requests: 4 marker bytes + 12 + 16 +
            // ciphertext length.
            int combinedLength = 4 + nonce.Length + tag.Length + combinedData.Length;

            // 將 nonce + tag + encrypted data 寫入 setupCmd 的 payload 區域
            BuffSetup3[54] = (byte)(combinedLength >> 8);
            BuffSetup3[55] = (byte)(combinedLength & 0xFF);
            byte[] fullPacket = new byte[headerLength + combinedLength];
            Array.Copy(BuffSetup3, fullPacket, headerLength);
            AssignAlternativedata(nonce, tag, combinedData, ref fullPacket);

            Socket socket;
            IPEndPoint remoteEP;
            EndPoint remote;

            socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            remoteEP = new IPEndPoint(IPAddress.Parse(i_szIP), SecureModeApi.ADAMCONFIG_PORT);
            remote = new IPEndPoint(IPAddress.Any, 0);
            AdamMacComparer myComparer = new AdamMacComparer();
            IPEndPoint bindEP = new IPEndPoint(IPAddress.Parse(i_szBindIP), 0);
            socket.Bind(bindEP);

            result = false;
            try
            {
                loop = 0;
                while ((loop * 50) < i_iTimeout)
                {
                    if (socket.Poll(10, SelectMode.SelectWrite))
                    {
                        if (socket.SendTo(fullPacket, SocketFlags.None, remoteEP) == fullPacket.Length)
                        {
                            result = true;
                            break;
                        }
                    }
                    else
                    {
                        Thread.Sleep(10);
                        loop++;
                    }
                }

                if (result)
                {
                    result = false;
                    loop = 0;
                    while ((loop * 50) < i_iTimeout)
                    {
                        if (socket.Poll(10, SelectMode.SelectRead))
                        {
                            socket.ReceiveFrom(Setup3, SocketFlags.None, ref remote);
                            if (BitConverter.ToInt32(Setup3, 88) == 0)
                                result = true;
                        }
                        else
                        {
                            Thread.Sleep(45);
                            loop++;
                        }
                    }
                }
            }
            catch (SocketException SE)
            {
                result = false;
            }
            catch (Exception E)
            {
                result = false;
            }

            remoteEP = null;
            socket = null;
            return result;
        }
        /// <summary>
        /// Sends an encrypted query of type i_infoType (command 0x6010, no MAC) to i_szIP and turns
        /// each reply into entries of adamList. Basic and BasicWise replies add new devices, with
        /// duplicates dropped by MAC. The detail types look up an existing entry with BinarySearch
        /// and AdamMacComparer, so they need a list already sorted by that comparer, which the
        /// Basic query leaves behind. BroadCast adds one entry per reply. The result is true once
        /// any datagram has been received.
        /// </summary>
        public static bool SendQueryInfoCommand(AdamInfoType i_infoType,
            string i_szIP,
            int i_iTimeout,
            string i_szBindIP,
            ref ArrayList adamList, byte[] aesKey)
        {
            int loop;
            int n, i, length;
            int deviceNameLength, descriptionLength;
            bool result;
            byte[] Setup1 = new byte[ADAMTCP_BUFSIZE];
            // Query header with no MAC, so it addresses no single device; the query type travels
            // only inside the encrypted payload.
            byte[] BuffSetup1 = BuildSecureModeHeader(0x6010, null);
            Socket socket;
            IPEndPoint remoteEP;
            EndPoint remote;
            AdamInformation adamObject, adamObjectTemp;
            IComparer myComparer;
            byte[] mac, addressIP;

            // The plaintext is AdamSocket.BuildAdamInfoCommandData for this query type, encrypted
            // under a fresh nonce.
            PrepareAdamInfoSecCommand(i_infoType, aesKey, out byte[] nonce, out byte[] tag, out byte[] ciphertext);
            int combinedLength = 4 + nonce.Length + tag.Length + ciphertext.Length;

            // 將 nonce + tag + encrypted data 寫入 setupCmd 的 payload 區域
            BuffSetup1[54] = (byte)(combinedLength >> 8);
            BuffSetup1[55] = (byte)(combinedLength & 0xFF);
            int headerLength = BuffSetup1.Length;
            byte[] fullPacket = new byte[headerLength + combinedLength];
            Array.Copy(BuffSetup1, fullPacket, headerLength);
            AssignAlternativedata(nonce, tag, ciphertext, ref fullPacket);

            socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            remoteEP = new IPEndPoint(IPAddress.Parse(i_szIP), SecureModeApi.ADAMCONFIG_PORT);
            remote = new IPEndPoint(IPAddress.Any, 0);
            myComparer = new AdamMacComparer();
            IPEndPoint bindEP = new IPEndPoint(IPAddress.Parse(i_szBindIP), 0);
            socket.Bind(bindEP);

            result = false;
            try
            {
                loop = 0;
                while ((loop * 50) < i_iTimeout)
                {
                    if (socket.Poll(10, SelectMode.SelectWrite))
                    {
                        if (socket.SendTo(fullPacket, SocketFlags.None, remoteEP) == fullPacket.Length)
                        {
                            result = true;
                            break;
                        }
                    }
                    else
                    {
                        Thread.Sleep(10);
                        loop++;
                    }
                }

                if (result)
                {
                    result = false;
                    loop = 0;
                    while ((loop * 50) < i_iTimeout)
                    {
                        if (socket.Poll(10, SelectMode.SelectRead))
                        {
                            // A new buffer for each datagram: an earlier decryption may have
                            // replaced Setup1 with a shorter plaintext, and stale bytes from a
                            // previous reply must not be parsed.
                            Setup1 = new byte[ADAMTCP_BUFSIZE];
                            // n stays the length of the received datagram, even after decryption,
                            // so the size checks below measure the encrypted datagram and not the
                            // plaintext.
                            n = socket.ReceiveFrom(Setup1, SocketFlags.None, ref remote);
                            // 檢查是否為 Secure mode 的封包（魔術標記 0x55AA55AA）
                            if (Setup1[56] == 0x55 &&
                                Setup1[57] == 0xAA &&
                                Setup1[58] == 0x55 &&
                                Setup1[59] == 0xAA)
                            {
                                byte[] n_nonce = new byte[12];
                                Array.Copy(Setup1, 60, n_nonce, 0, 12);
                                byte[] n_tag = new byte[16];
                                Array.Copy(Setup1, 72, n_tag, 0, 16);
                                byte[] n_ciphertext = new byte[(n - 88)];
                                // Same split as in SetAdamInformationSec: nonce at 60, tag at 72,
                                // ciphertext from 88 to n.
                                Array.Copy(Setup1, 88, n_ciphertext, 0, (n - 88));
                                // 解密 inner packet（含 nonce/tag）
                                Setup1 = Aes128CcmHelper.Decrypt(aesKey, n_nonce, n_ciphertext, n_tag, null);
                            }

                            // && binds tighter than ||, so this reads as (Basic with code 0x80
                            // 0x10) or (BasicWise with code 0x81 0x10).
                            if (i_infoType == AdamInfoType.Basic &&
                                Setup1[AdamInformation.CATEGORY_COMMAND_CODE] == 0x80 &&
                                Setup1[AdamInformation.CATEGORY_COMMAND_CODE + 1] == 0x10 ||
                                i_infoType == AdamInfoType.BasicWise &&
                                Setup1[AdamInformation.CATEGORY_COMMAND_CODE] == 0x81 &&
                                Setup1[AdamInformation.CATEGORY_COMMAND_CODE + 1] == 0x10)
                            {
                                // Shorter replies are ignored but still count as received for the
                                // result below.
                                if (n >= 92)
                                {
                                    adamObject = new AdamInformation();

                                    adamObject.SetDeviceID(Setup1, AdamInformation.CATEGORY_DEVICE_ID);
                                    adamObject.SetMac(Setup1, AdamInformation.CATEGORY_MAC_ADDRESS);
                                    adamObject.SetPassword(Setup1, AdamInformation.CATEGORY_PASSWORD);
                                    adamObject.SetEthernetMode(Setup1, AdamInformation.CATEGORY_ETHERNET_MODE);
                                    adamObject.SetHostIdle(Setup1, AdamInformation.CATEGORY_HOST_IDLE_TIMEOUT);
                                    adamObject.SetHostIdleTime(Setup1, AdamInformation.CATEGORY_HOST_IDLE_TIMEOUT);
                                    adamObject.SetAdamNetPacketSize(Setup1, AdamInformation.CATEGORY_ADAM_NET_PACKET_SIZE);
                                    // The millisecond part of the host idle time is read only when
                                    // the reported packet size is at least 38 and the device ID is
                                    // one of the three listed values.
                                    if (adamObject.AdamNetPacketSize >= 38)
                                    {
                                        if (Setup1[AdamInformation.CATEGORY_DEVICE_ID] == 0x60 ||    //ADAM-4011D or later
                                            Setup1[AdamInformation.CATEGORY_DEVICE_ID] == 0x62 ||    //ADAM-4010D
                                            Setup1[AdamInformation.CATEGORY_DEVICE_ID] == 0x63)      //ADAM-4015D
                                        {
                                            adamObject.SetHostIdleTimeSupportMs(true);
                                            adamObject.SetHostIdleTimeMsPart(Setup1, AdamInformation.CATEGORY_HOST_IDLE_TIMEOUT_VALUE_65536);
                                        }
                                    }
                                    adamObject.SetWebHttp(Setup1, AdamInformation.CATEGORY_WEB_HTTP_SUPPORT);
                                    // Protocol, port and client IP are filled only when the web
                                    // flag is set. The client IP comes from the sender address of
                                    // the datagram, not from the payload.
                                    if (adamObject.SupportWebHttp == true)
                                    {
                                        adamObject.SetNetConfigProtocol(Setup1, 76);
                                        adamObject.SetPortNumber(Setup1, AdamInformation.CATEGORY_PORT__NUMBER);
                                        addressIP = ((IPEndPoint)remote).Address.GetAddressBytes();
                                        adamObject.SetClientIP(addressIP, 0);
                                    }
                                    adamObject.SetIP(Setup1, AdamInformation.CATEGORY_IP_ADDRESS);
                                    adamObject.SetSubnet(Setup1, AdamInformation.CATEGORY_SUBNET_MASK);
                                    adamObject.SetGateway(Setup1, AdamInformation.CATEGORY_GATEWAY);

                                    // Linear search on all six MAC bytes. The new object is added
                                    // only when the loop ran to the end without a match, so a
                                    // device answering twice is listed once.
                                    for (i = 0; i < adamList.Count; i++)
                                    {
                                        adamObjectTemp = (AdamInformation)adamList[i];
                                        if (adamObject.Mac[0] == adamObjectTemp.Mac[0] &&
                                            adamObject.Mac[1] == adamObjectTemp.Mac[1] &&
                                            adamObject.Mac[2] == adamObjectTemp.Mac[2] &&
                                            adamObject.Mac[3] == adamObjectTemp.Mac[3] &&
                                            adamObject.Mac[4] == adamObjectTemp.Mac[4] &&
                                            adamObject.Mac[5] == adamObjectTemp.Mac[5])
                                            break;
                                    }

                                    if (i == adamList.Count)
                                        adamList.Add(adamObject);
                                    else
                                        adamObject = null;
                                }
                            }
                            else if (i_infoType == AdamInfoType.Name &&
                                Setup1[AdamInformation.CATEGORY_COMMAND_CODE] == 0x80 &&
                                Setup1[AdamInformation.CATEGORY_COMMAND_CODE + 1] == 0x00 ||
                                i_infoType == AdamInfoType.NameWise &&
                                Setup1[AdamInformation.CATEGORY_COMMAND_CODE] == 0x81 &&
                                Setup1[AdamInformation.CATEGORY_COMMAND_CODE + 1] == 0x00)
                            {
                                // The Name reply only updates a device already in the list; a
                                // reply with an unknown MAC changes nothing.
                                if (n >= 88)
                                {
                                    adamObject = new AdamInformation();
                                    adamObject.SetMac(Setup1, AdamInformation.CATEGORY_MAC_ADDRESS);

                                    // BinarySearch returns a negative value when the MAC is
                                    // absent. Its result is only reliable if adamList is in
                                    // AdamMacComparer order, which the Basic query's sort
                                    // provides.
                                    i = adamList.BinarySearch(0, adamList.Count, adamObject, myComparer);
                                    if ((i >= 0) && (i != adamList.Count))
                                    {
                                        adamObjectTemp = (AdamInformation)adamList[i];
                                        deviceNameLength = Convert.ToInt32(Setup1[AdamInformation.CATEGORY_DEVICE_NAME_LENGTH]);
                                        descriptionLength = Convert.ToInt32(Setup1[AdamInformation.CATEGORY_DESCRIPTION_LENGTH]);

                                        adamObjectTemp.SetDeviceName(Setup1, AdamInformation.CATEGORY_DEVICE_NAME, deviceNameLength);
                                        // The description starts right after the variable-length
                                        // name. For example a name length of 8 puts it at
                                        // CATEGORY_DEVICE_NAME + 8.
                                        adamObjectTemp.SetDescription(Setup1, AdamInformation.CATEGORY_DEVICE_NAME + deviceNameLength, descriptionLength);
                                        adamObjectTemp.SetModuleStatus(Setup1, AdamInformation.CATEGORY_MODULE_STATUS);
                                        adamObjectTemp.SetFwVer(Setup1, AdamInformation.CATEGORY_FWVERSION);
                                        // Bytes 8 and 9 are read as a big-endian 16-bit value.
                                        // 0x01 0x00 gives 256 and skips this step, while 0x01 0x01
                                        // gives 257 and reads the length at 280 and the extended
                                        // password at 282.
                                        if ((Setup1[8] & 0xff) * 256 + Setup1[9] >= 0x0101)
                                        {
                                            adamObjectTemp.SetPasswordMaxLength(Setup1, 280);
                                            adamObjectTemp.SetPasswordEx(Setup1, 282, adamObjectTemp.PasswordMaxLength);
                                        }
                                    }
                                    adamObject = null;
                                }
                            }
                            else if (i_infoType == AdamInfoType.Serial &&
                                Setup1[AdamInformation.CATEGORY_COMMAND_CODE] == 0x80 &&
                                Setup1[AdamInformation.CATEGORY_COMMAND_CODE + 1] == 0x20 &&
                                n >= 104)
                            {
                                // Serial details need code 0x80 0x20 and a datagram of at least
                                // 104 bytes, and they are written only into a device already in
                                // the list.
                                adamObject = new AdamInformation();
                                adamObject.SetMac(Setup1, AdamInformation.CATEGORY_MAC_ADDRESS);
                                i = adamList.BinarySearch(0, adamList.Count, adamObject, myComparer);
                                if (i >= 0)
                                {
                                    adamObjectTemp = (AdamInformation)adamList[i];
                                    adamObjectTemp.SetDatabits(Setup1, AdamInformation.CATEGORY_DATABITS);
                                    adamObjectTemp.SetParity(Setup1, AdamInformation.CATEGORY_PARITY);
                                    adamObjectTemp.SetStopbits(Setup1, AdamInformation.CATEGORY_STOPBITS);
                                    adamObjectTemp.SetFlowControl(Setup1, AdamInformation.CATEGORY_FLOW_CONTROL);
                                    adamObjectTemp.SetBaudrate(Setup1, AdamInformation.CATEGORY_BAUDRATE);
                                }
                                adamObject = null;
                            }
                            else if (i_infoType == AdamInfoType.Timeout &&
                                Setup1[AdamInformation.CATEGORY_COMMAND_CODE] == 0x80 &&
                                Setup1[AdamInformation.CATEGORY_COMMAND_CODE + 1] == 0x30 &&
                                n >= 96)
                            {
                                // Timeout details need code 0x80 0x30 and at least 96 bytes; only
                                // the frame timeout is copied into the found entry.
                                adamObject = new AdamInformation();
                                adamObject.SetMac(Setup1, AdamInformation.CATEGORY_MAC_ADDRESS);
                                i = adamList.BinarySearch(0, adamList.Count, adamObject, myComparer);
                                if (i >= 0)
                                {
                                    adamObjectTemp = (AdamInformation)adamList[i];
                                    adamObjectTemp.SetFrameTimeout(Setup1, AdamInformation.CATEGORY_FRAMETIMEOUT);
                                }
                                adamObject = null;
                            }
                            else if (i_infoType == AdamInfoType.Wireless &&
                                Setup1[AdamInformation.CATEGORY_COMMAND_CODE] == 0x80 &&
                                Setup1[AdamInformation.CATEGORY_COMMAND_CODE + 1] == 0x40 &&
                                n >= 420)
                            {
                                // Wireless details need code 0x80 0x40 and at least 420 bytes.
                                // Each SSID is read with the length byte that sits just before it
                                // in the reply.
                                adamObject = new AdamInformation();
                                adamObject.SetMac(Setup1, AdamInformation.CATEGORY_MAC_ADDRESS);
                                i = adamList.BinarySearch(0, adamList.Count, adamObject, myComparer);
                                if (i >= 0)
                                {
                                    adamObjectTemp = (AdamInformation)adamList[i];
                                    adamObjectTemp.SetHeaderReserved(Setup1, AdamInformation.CATEGORY_HEADER_RESERVED);
                                    adamObjectTemp.SetInitSSIDLength(Setup1, AdamInformation.CATEGORY_INIT_SSID_LENGTH);
                                    length = Convert.ToInt32(Setup1[AdamInformation.CATEGORY_INIT_SSID_LENGTH]);
                                    adamObjectTemp.SetInitSSID(Setup1, AdamInformation.CATEGORY_INIT_SSID, length);
                                    adamObjectTemp.SetWirelessRegionFlag(Setup1, AdamInformation.CATEGORY_WIRELESS_REGION_FLAG);
                                    adamObjectTemp.SetWirelessRegion(Setup1, AdamInformation.CATEGORY_WIRELESS_REGION);
                                    adamObjectTemp.SetWirelessModeFlag(Setup1, AdamInformation.CATEGORY_WIRELESS_MODE_FLAG);
                                    adamObjectTemp.SetWirelessMode(Setup1, AdamInformation.CATEGORY_WIRELESS_MODE);
                                    adamObjectTemp.SetWirelessChannel(Setup1, AdamInformation.CATEGORY_WIRELESS_CHANNEL);
                                    adamObjectTemp.SetBasicRate(Setup1, AdamInformation.CATEGORY_WIRELESS_BASIC_RATE);
                                    adamObjectTemp.SetSSIDLength(Setup1, AdamInformation.CATEGORY_SSID_LENGTH);
                                    length = Convert.ToInt32(Setup1[AdamInformation.CATEGORY_SSID_LENGTH]);
                                    adamObjectTemp.SetSSID(Setup1, AdamInformation.CATEGORY_SSID, length);
                                    adamObjectTemp.SetWEP(Setup1, AdamInformation.CATEGORY_WEP_ENCRYPTION);
                                    adamObjectTemp.SetWEPKeyIndex(Setup1, AdamInformation.CATEGORY_WEP_KEY_INDEX);
                                    adamObjectTemp.SetWEPKey64(Setup1, AdamInformation.CATEGORY_WEP_KEY_64);
                                    adamObjectTemp.SetWEPKey64_2(Setup1, AdamInformation.CATEGORY_WEP_KEY_64_2);
                                    adamObjectTemp.SetWEPKey64_3(Setup1, AdamInformation.CATEGORY_WEP_KEY_64_3);
                                    adamObjectTemp.SetWEPKey64_4(Setup1, AdamInformation.CATEGORY_WEP_KEY_64_4);
                                }
                                adamObject = null;
                            }
                            else if (i_infoType == AdamInfoType.WifiMode &&
                                Setup1[AdamInformation.CATEGORY_COMMAND_CODE] == 0x80 &&
                                Setup1[AdamInformation.CATEGORY_COMMAND_CODE + 1] == 0x41 &&
                                n >= 292)
                            {
                                // Wi-Fi mode details need code 0x80 0x41 and at least 292 bytes.
                                // Infrastructure and AP settings go into WiseWirelessInformation,
                                // while the mode, region and channel overwrite fields on the entry
                                // itself.
                                adamObject = new AdamInformation();
                                adamObject.SetMac(Setup1, AdamInformation.CATEGORY_MAC_ADDRESS);
                                i = adamList.BinarySearch(0, adamList.Count, adamObject, myComparer);
                                if (i >= 0)
                                {
                                    adamObjectTemp = (AdamInformation)adamList[i];
                                    adamObjectTemp.SetWirelessMode(Setup1, AdamInformation.CATEGORY_CUR_WIFI_MODE);

                                    adamObjectTemp.WiseWirelessInformation.SetInfrastructureModeSSIDLength(Setup1, AdamInformation.CATEGORY_INFRA_SSID_LENGTH);
                                    length = Convert.ToInt32(Setup1[AdamInformation.CATEGORY_INFRA_SSID_LENGTH]);
                                    adamObjectTemp.WiseWirelessInformation.SetInfrastructureModeSSID(Setup1, AdamInformation.CATEGORY_INFRA_SSID, length);
                                    adamObjectTemp.WiseWirelessInformation.SetInfrastructureModeSecurityType(Setup1, AdamInformation.CATEGORY_INFRA_SECURITY_TYPE);
                                    adamObjectTemp.WiseWirelessInformation.SetInfrastructureModeSecurityKeyLength(Setup1, AdamInformation.CATEGORY_INFRA_SECURITY_KEY_LENGTH);
                                    length = Convert.ToInt32(Setup1[AdamInformation.CATEGORY_INFRA_SECURITY_KEY_LENGTH]);
                                    adamObjectTemp.WiseWirelessInformation.SetInfrastructureModeSecurityKey(Setup1, AdamInformation.CATEGORY_INFRA_SECURITY_KEY, length);
                                    adamObjectTemp.WiseWirelessInformation.SetInfrastructureModeIP(Setup1, AdamInformation.CATEGORY_INFRA_IP);
                                    adamObjectTemp.WiseWirelessInformation.SetInfrastructureModeSubnet(Setup1, AdamInformation.CATEGORY_INFRA_SUBNET);
                                    adamObjectTemp.WiseWirelessInformation.SetInfrastructureModeGateway(Setup1, AdamInformation.CATEGORY_INFRA_GATEWAY);
                                    adamObjectTemp.WiseWirelessInformation.SetInfrastructureModeDNS(Setup1, AdamInformation.CATEGORY_INFRA_DNS);
                                    adamObjectTemp.WiseWirelessInformation.SetApModeSSIDHiddenFlag(Setup1, AdamInformation.CATEGORY_SSID_HIDDEN_FLAG);
                                    adamObjectTemp.WiseWirelessInformation.SetApModeSSIDLength(Setup1, AdamInformation.CATEGORY_AP_SSID_LENGTH);
                                    length = Convert.ToInt32(Setup1[AdamInformation.CATEGORY_AP_SSID_LENGTH]);
                                    adamObjectTemp.WiseWirelessInformation.SetApModeSSID(Setup1, AdamInformation.CATEGORY_AP_SSID, length);
                                    adamObjectTemp.WiseWirelessInformation.SetApModeSecurityType(Setup1, AdamInformation.CATEGORY_AP_SECURITY_TYPE);
                                    adamObjectTemp.WiseWirelessInformation.SetApModeSecurityKeyLength(Setup1, AdamInformation.CATEGORY_AP_SECURITY_KEY_LENGTH);
                                    length = Convert.ToInt32(Setup1[AdamInformation.CATEGORY_AP_SECURITY_KEY_LENGTH]);
                                    adamObjectTemp.WiseWirelessInformation.SetApModeSecurityKey(Setup1, AdamInformation.CATEGORY_AP_SECURITY_KEY, length);
                                    adamObjectTemp.SetWirelessRegion(Setup1, AdamInformation.CATEGORY_AP_WIRELESS_REGION);
                                    adamObjectTemp.SetWirelessChannel(Setup1, AdamInformation.CATEGORY_AP_WIRELESS_CHANNEL);
                                    adamObjectTemp.WiseWirelessInformation.SetApModeIP(Setup1, AdamInformation.CATEGORY_AP_IP);
                                    adamObjectTemp.WiseWirelessInformation.SetApModeSubnet(Setup1, AdamInformation.CATEGORY_AP_SUBNET);
                                    adamObjectTemp.WiseWirelessInformation.SetApModeGateway(Setup1, AdamInformation.CATEGORY_AP_GATEWAY);
                                }
                                adamObject = null;
                            }
                            else if (i_infoType == AdamInfoType.BroadCast &&
                                Setup1[AdamInformation.CATEGORY_COMMAND_CODE] == 0x80 &&
                                Setup1[AdamInformation.CATEGORY_COMMAND_CODE + 1] == 0xa0)
                            {
                                // Every BroadCast reply adds a new entry without a MAC check. Its
                                // IP comes from the sender address of the datagram.
                                adamObject = new AdamInformation();
                                addressIP = ((IPEndPoint)remote).Address.GetAddressBytes();
                                adamObject.SetIP(addressIP, 0);
                                adamObject.SetHardwareType(Setup1, AdamInformation.CATEGORY_HARDWARE_TYPE);
                                deviceNameLength = Convert.ToInt32(Setup1[AdamInformation.CATEGORY_DEVICE_NAME_LENGTH]);
                                descriptionLength = Convert.ToInt32(Setup1[AdamInformation.CATEGORY_DESCRIPTION_LENGTH]);
                                adamObject.SetDeviceName(Setup1, AdamInformation.CATEGORY_DEVICE_NAME, deviceNameLength);
                                adamObject.SetDescription(Setup1, AdamInformation.CATEGORY_DEVICE_NAME + deviceNameLength, descriptionLength);
                                adamList.Add(adamObject);
                            }

                            // Any received datagram sets the result, even one that matched no
                            // branch above. For a single address the first datagram ends the wait;
                            // for the broadcast address the loop keeps collecting until idle polls
                            // use up the budget.
                            result = true;
                            if (i_szIP != "255.255.255.255")
                                break;
                        }
                        else
                        {
                            Thread.Sleep(45);
                            loop++;
                        }
                    }

                    if (result)
                    {
                        // Sorting after a Basic query puts the list in the order that the
                        // BinarySearch calls of later detail queries depend on.
                        if (i_infoType == AdamInfoType.Basic ||
                            i_infoType == AdamInfoType.BasicWise)
                            adamList.Sort(myComparer);
                    }
                }
            }
            catch (SocketException SE)
            {
                result = false;
            }
            catch (Exception E)
            {
                result = false;
            }

            myComparer = null;
            remoteEP = null;
            socket = null;
            return result;
        }
        /// <summary>
        /// Builds the 56-byte request header: fixed magic bytes, version 0, message ID 0, command
        /// byte 0x83, category layers 1 and 0, total page bytes 0x50 0x00, and the 16-bit command
        /// code stored high byte first, so 0x6030 becomes 0x60 then 0x30. mac[0..2] go to MAC area
        /// +1..+3 and mac[3..5] to +5..+7, with zeros at +0 and +4. With a null mac the whole area
        /// stays zero. Bytes 54..55 are left for the caller's payload length.
        /// </summary>
        private static byte[] BuildSecureModeHeader(int command, byte[] mac)
        {
            byte[] BuffSetup = new byte[56];

            // 0x55 0x43 0x45 0x53
            BuffSetup[AdamInformation.ADAM_MAGIC_OFFSET_BYTE0] = 0x55;
            BuffSetup[AdamInformation.ADAM_MAGIC_OFFSET_BYTE1] = 0x43;
            BuffSetup[AdamInformation.ADAM_MAGIC_OFFSET_BYTE2] = 0x45;
            BuffSetup[AdamInformation.ADAM_MAGIC_OFFSET_BYTE3] = 0x53;
            BuffSetup[AdamInformation.ADAM_VERSION_OFFSET_BYTE0] = 0x00;
            BuffSetup[AdamInformation.ADAM_VERSION_OFFSET_BYTE1] = 0x00;
            BuffSetup[AdamInformation.ADAM_MESSAGE_ID_OFFSET] = 0;
            BuffSetup[AdamInformation.ADAM_COMMAND_OFFSET_BYTE0] = 0x83;
            BuffSetup[AdamInformation.CATEGORY_CATEGORY_LAYER1] = 0x01;
            BuffSetup[AdamInformation.CATEGORY_CATEGORY_LAYER2] = 0x00;

            BuffSetup[AdamInformation.CATEGORY_TOTAL_PAGE] = 0x50;
            BuffSetup[AdamInformation.CATEGORY_TOTAL_PAGE + 1] = 0x00;
            if (mac != null)
            {
                BuffSetup[AdamInformation.CATEGORY_MAC_ADDRESS] = 0;
                BuffSetup[AdamInformation.CATEGORY_MAC_ADDRESS + 0x01] = mac[0];
                BuffSetup[AdamInformation.CATEGORY_MAC_ADDRESS + 0x02] = mac[1];
                BuffSetup[AdamInformation.CATEGORY_MAC_ADDRESS + 0x03] = mac[2];

                BuffSetup[AdamInformation.CATEGORY_MAC_ADDRESS + 0x04] = 0;
                BuffSetup[AdamInformation.CATEGORY_MAC_ADDRESS + 0x05] = mac[3];
                BuffSetup[AdamInformation.CATEGORY_MAC_ADDRESS + 0x06] = mac[4];
                BuffSetup[AdamInformation.CATEGORY_MAC_ADDRESS + 0x07] = mac[5];
            }

            BuffSetup[AdamInformation.ADAM_COMMAND_CODE_OFFSET_BYTE0] = (byte)((command >> 0x08) & 0xFF);
            BuffSetup[AdamInformation.ADAM_COMMAND_CODE_OFFSET_BYTE1] = (byte)((command >> 0x00) & 0xFF);

            return BuffSetup;
        }
        /// <summary>
        /// Makes a fresh X25519 key pair from a new SecureRandom; RefreshAes calls it once per
        /// refresh, so each refresh gives a new private key.
        /// </summary>
        private static void GenerateECCKeyPair(
             out X25519PrivateKeyParameters privateKey,
             out X25519PublicKeyParameters publicKey)
        {
            var generator = new X25519KeyPairGenerator();
            generator.Init(new X25519KeyGenerationParameters(new SecureRandom()));
            var keyPair = generator.GenerateKeyPair();

            privateKey = (X25519PrivateKeyParameters)keyPair.Private;
            publicKey = (X25519PublicKeyParameters)keyPair.Public;
        }
        /// <summary>
        /// Fills a random 12-byte nonce and encrypts the query plaintext. The 16-byte tag array
        /// allocated here is replaced by the tag that Encrypt returns through its out parameter.
        /// The 12-byte nonce and 16-byte tag sizes match the fixed offsets 60, 72 and 88 that
        /// AssignAlternativedata and the reply parsers use.
        /// </summary>
        private static void PrepareAdamInfoSecCommand(AdamInfoType i_infoType, byte[] aesKey, 
            out byte[] nonce, out byte[] tag, out byte[] ciphertext)
        {
            nonce = new byte[12];
            new SecureRandom().NextBytes(nonce);
            tag = new byte[16];
            var infoTypeData = AdamSocket.BuildAdamInfoCommandData(i_infoType);
            // 加密 InfoType 封包內容（用於查詢類型）
            Aes128CcmHelper.Encrypt(aesKey, nonce, infoTypeData, null, out ciphertext, out tag);
        }
        /// <summary>
        /// Same steps as PrepareAdamInfoSecCommand, but the plaintext is the setup packet for
        /// i_adamObject carrying byMsgID.
        /// </summary>
        private static void PrepareAdamSetupCommand(AdamInfoType i_infoType, AdamInformation i_adamObject, byte byMsgID, byte[] aesKey, 
            out byte[] nonce, out byte[] tag, out byte[] ciphertext)
        {
            nonce = new byte[12];
            new SecureRandom().NextBytes(nonce);
            tag = new byte[16];
            var infoTypeData = AdamSocket.BuildAdamSetupCommandPacket(i_infoType, i_adamObject, byMsgID);
            // 加密 Setup 封包內容
            Aes128CcmHelper.Encrypt(aesKey, nonce, infoTypeData, null, out ciphertext, out tag);
        }
        /// <summary>
        /// Builds the login plaintext as a length-prefixed, zero-terminated user name followed by
        /// the password in the same form, then encrypts it under a fresh nonce. Each 2-byte
        /// big-endian length counts the terminator. For example user "admin" and password "1234"
        /// give 15 bytes: 0x00 0x06, "admin", 0, 0x00 0x05, "1234", 0.
        /// </summary>
        private static void PrepareLoginInfo(byte[] aesKey, 
            out byte[] nonce, out byte[] tag, String userName, String password,
            out byte[] ciphertext)
        {
            nonce = new byte[12];
            new SecureRandom().NextBytes(nonce);
            tag = new byte[16];
            // Two 2-byte lengths plus two terminators make the extra 6 bytes.
            var loginData = new byte[userName.Length + password.Length + 2 + 4]; // length(2) + user + '\0' + length(2) + pw + '\0'
            int loginData_pos = 0;
            // 加密 Login 封包內容
            loginData[0] = (byte)( (userName.Length + 1) >> 8);
            loginData[1] = (byte)( (userName.Length + 1) & 0xff);
            loginData_pos = 2;
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(userName), 0, loginData, loginData_pos, userName.Length);
            loginData[loginData_pos + userName.Length] = 0;
            // Moves past the name and its terminator, so the password length lands right after
            // them.
            loginData_pos = loginData_pos + userName.Length + 1;
            loginData[loginData_pos] = (byte)( (password.Length + 1) >> 8);
            loginData[loginData_pos + 1] = (byte)( (password.Length + 1) & 0xff);
            loginData_pos += 2;
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(password), 0, loginData, loginData_pos, password.Length);
            loginData[loginData_pos + password.Length] = 0;
            Aes128CcmHelper.Encrypt(aesKey, nonce, loginData, null, out ciphertext, out tag);
        }
        /// <summary>
        /// Parses a fixed, embedded DER public key as the peer key and checks its OID and its
        /// 32-byte length. It then generates an own key pair, runs the X25519 agreement, hashes the
        /// 32-byte secret with SHA-256 and keeps the first 16 bytes as the AES-128 key. It returns
        /// the own public key in DER form. Each call makes a new pair, so a key and a DER value
        /// only belong together when they come from the same call, and Login must receive them as
        /// that pair.
        /// </summary>
        public static bool RefreshAes(
            out byte[] utSidePublicKeyDer, 
            out byte[] aesKey)
        {
            // Both outputs start as null, so either false return hands back two nulls.
            utSidePublicKeyDer = null;
            aesKey = null;
            var asn1 = Asn1Object.FromByteArray(
                new byte[] { 0x30, 0x2A, // SEQUENCE, length 42
              0x30, 0x05,            // SEQUENCE, length 5
              0x06, 0x03, 0x2B, 0x65, 0x6E, // OID 1.3.101.110 = X25519
              0x03, 0x21, 0x00,
              // 32-byte public key
              0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
              0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
              0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
              0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
          }
            );

            var peerKeyInfo = SubjectPublicKeyInfo.GetInstance(asn1);
            string oid = peerKeyInfo.Algorithm.Algorithm.Id;
            if (oid != "1.3.101.110") // X25519 OID
            {
                Console.WriteLine($"❌ 公鑰格式不是 X25519，實際 OID: {oid}");
                return false;
            }

            // 以下驗證內容為 raw 32-byte 公鑰
            byte[] rawPublicKeyBytes = peerKeyInfo.PublicKey.GetBytes(); ;

            if (rawPublicKeyBytes.Length != 32)
            {
                Console.WriteLine("❌ 解析後的公鑰長度不是 32 bytes");
                return false;
            }
            // 自己產生一組 X25519 金鑰對
            X25519PrivateKeyParameters ownPrivKey;
            X25519PublicKeyParameters ownPubKey;
            GenerateECCKeyPair(out ownPrivKey, out ownPubKey);

            // The peer parameter is read from the 32 checked bytes, starting at offset 0.
            var peerParam = new X25519PublicKeyParameters(rawPublicKeyBytes, 0);
            // 計算 shared secret（ECDH）
            byte[] sharedSecret = new byte[32];
            // The agreement writes exactly 32 bytes into sharedSecret.
            ownPrivKey.GenerateSecret(peerParam, sharedSecret, 0);

            // SHA256 取前16bytes 當做securekey
            aesKey = new byte[16];
            using (var sha256 = SHA256.Create())
            {
                var sharedKeyHash = sha256.ComputeHash(sharedSecret);
                Array.Copy(sharedKeyHash, aesKey, 16);
            }

            // 將 publicKey 轉成 der 格式 
            utSidePublicKeyDer = ConvertX25519PublicKeyToDer(ownPubKey);
            return true;
        }
    }
}
