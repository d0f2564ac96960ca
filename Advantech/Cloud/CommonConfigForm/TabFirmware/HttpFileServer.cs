/*
 * Serves files to a device over HTTPS on a chosen local address and port. The constructor makes a
 * self-signed certificate and starts the listener and an accept thread. Each connection runs on
 * its own thread, which reads one GET request and answers with the whole file or a 404. A file can
 * only be fetched after AddFile has registered it by name. GetHttpFileServerIpAddress picks which
 * local address to serve on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace Advantech.Cloud.CommonConfigForm.TabFirmware
{
    /// <summary>
    /// Local HTTPS file server from which a cloud device downloads the file of an OTA update
    /// (https://{ip}:{port}/{file name}). It serves the added files only, under their file names, with a
    /// self-signed certificate made when the server starts; Stop closes the listener.
    /// </summary>
    public class HttpFileServer
    {
        private TcpListener m_listener;
        private X509Certificate2 m_certificate;
        /// <summary>
        /// Maps a bare file name, compared without regard to case, to its full path; it is locked
        /// because request threads read it while AddFile writes.
        /// </summary>
        private Dictionary<string, string> m_files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public HttpFileServer(string i_szIpAddress, int i_iPort)
        {
            // The key pair is made first, so the constructor blocks during RSA key generation.
            m_certificate = CreateCertificate(i_szIpAddress);
            m_listener = new TcpListener(IPAddress.Parse(i_szIpAddress), i_iPort);
            m_listener.Start();
            // A background thread, so it does not keep the process alive after the forms close.
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        public void AddFile(string i_szFilePath)
        {
            lock (m_files)
                m_files[Path.GetFileName(i_szFilePath)] = i_szFilePath;
        }

        public void Stop()
        {
            // Makes the blocked AcceptTcpClient throw, which ends AcceptLoop; connections already
            // being served carry on.
            m_listener.Stop();
        }

        /// <summary>
        /// The local address in the device's subnet: the one sharing the longest leading bits with the
        /// device's address. Empty when there is no local address.
        /// </summary>
        public static bool GetHttpFileServerIpAddress(List<string> i_localIpList, string i_szDeviceIp, out string o_szServerIp)
        {
            o_szServerIp = "";
            IPAddress deviceIp;
            if (i_localIpList == null || !IPAddress.TryParse(i_szDeviceIp, out deviceIp))
                return false;
            int iBest = -1;
            foreach (string szIp in i_localIpList)
            {
                IPAddress localIp;
                if (!IPAddress.TryParse(szIp, out localIp) || localIp.AddressFamily != deviceIp.AddressFamily)
                    continue;
                byte[] a = localIp.GetAddressBytes(), b = deviceIp.GetAddressBytes();
                int iSame = 0;
                while (iSame < a.Length * 8 && ((a[iSame / 8] ^ b[iSame / 8]) & (0x80 >> (iSame % 8))) == 0)
                    iSame++;
                // The test is strictly greater, so on a tie the earlier address in the list is
                // kept; a zero-bit match still beats -1, so any parsable address of the same
                // family can be chosen.
                if (iSame > iBest)
                {
                    iBest = iSame;
                    o_szServerIp = szIp;
                }
            }
            // Returns false when no entry parsed or none had the device's address family;
            // o_szServerIp then stays empty.
            return iBest >= 0;
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = m_listener.AcceptTcpClient();
                    // One thread per connection, so a slow download does not hold up the next
                    // device.
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
                // Stop closed the listener.
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Serve(TcpClient i_client)
        {
            using (i_client)
            {
                try
                {
                    // No client certificate is requested, only TLS 1.2 is offered, and no
                    // revocation check is made.
                    SslStream stream = new SslStream(i_client.GetStream(), false);
                    stream.AuthenticateAsServer(m_certificate, false, System.Security.Authentication.SslProtocols.Tls12, false);
                    // Request line, e.g. "GET /ADAM6050.bin HTTP/1.1", then headers up to a blank line.
                    string[] request = ReadLine(stream).Split(' ');
                    // The headers are read and dropped; ReadLine also returns empty at end of
                    // stream, so this loop ends if the device closes early.
                    while (ReadLine(stream).Length > 0) { }
                    string szPath = null;
                    if (request.Length >= 2 && request[0] == "GET")
                    {
                        lock (m_files)
                            m_files.TryGetValue(Uri.UnescapeDataString(request[1].TrimStart('/')), out szPath);
                    }
                    // A non-GET request, an unknown name and a registered file deleted since
                    // AddFile all get the same 404.
                    if (szPath == null || !File.Exists(szPath))
                    {
                        byte[] header = Encoding.ASCII.GetBytes("HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                        stream.Write(header, 0, header.Length);
                        return;
                    }
                    // The whole file is read into memory, and its length becomes the
                    // Content-Length.
                    byte[] content = File.ReadAllBytes(szPath);
                    byte[] ok = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: application/octet-stream\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(ok, 0, ok.Length);
                    stream.Write(content, 0, content.Length);
                    stream.Flush();
                }
                catch (IOException)
                {
                    // The device went away.
                }
                catch (System.Security.Authentication.AuthenticationException)
                {
                }
            }
        }

        /// <summary>
        /// Reads one byte at a time, so nothing past the line is consumed; CR is dropped and LF
        /// ends the line, so "GET / HTTP/1.1\r\n" yields "GET / HTTP/1.1".
        /// </summary>
        private static string ReadLine(Stream i_stream)
        {
            StringBuilder sb = new StringBuilder();
            int c;
            while ((c = i_stream.ReadByte()) != -1 && c != '\n')
            {
                if (c != '\r')
                    sb.Append((char)c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// A self-signed RSA certificate for the server's address, valid from yesterday for a year.
        /// </summary>
        private static X509Certificate2 CreateCertificate(string i_szIpAddress)
        {
            SecureRandom random = new SecureRandom();
            RsaKeyPairGenerator keyGen = new RsaKeyPairGenerator();
            keyGen.Init(new KeyGenerationParameters(random, 2048));
            AsymmetricCipherKeyPair keyPair = keyGen.GenerateKeyPair();

            X509Name name = new X509Name("CN=" + i_szIpAddress);
            X509V3CertificateGenerator certGen = new X509V3CertificateGenerator();
            // The serial number is a random 120-bit probable prime.
            certGen.SetSerialNumber(BigInteger.ProbablePrime(120, random));
            // Issuer and subject are the same name, and the certificate is signed with its own key
            // below, which makes it self-signed.
            certGen.SetIssuerDN(name);
            certGen.SetSubjectDN(name);
            // Backdated by a day, so a device whose clock runs behind by less than that still
            // finds the certificate valid.
            certGen.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            certGen.SetNotAfter(DateTime.UtcNow.AddYears(1));
            certGen.SetPublicKey(keyPair.Public);
            Org.BouncyCastle.X509.X509Certificate cert = certGen.Generate(new Asn1SignatureFactory("SHA256WITHRSA", keyPair.Private, random));

            // The certificate goes through an in-memory PKCS#12 blob so that the X509Certificate2
            // carries the private key, which AuthenticateAsServer needs; the fixed password
            // protects only that blob.
            Pkcs12Store store = new Pkcs12StoreBuilder().Build();
            store.SetKeyEntry("server", new AsymmetricKeyEntry(keyPair.Private), new[] { new X509CertificateEntry(cert) });
            using (MemoryStream pfx = new MemoryStream())
            {
                char[] password = "server".ToCharArray();
                store.Save(pfx, password, random);
                return new X509Certificate2(pfx.ToArray(), "server", X509KeyStorageFlags.Exportable);
            }
        }
    }
}
