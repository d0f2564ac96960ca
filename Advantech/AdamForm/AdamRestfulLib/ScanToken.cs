/*
 * Sets up a BouncyCastle TLS client that offers only TLS 1.3, never resumes a session, sends no
 * client certificate, and accepts any server certificate. MyTls13Client gives the handshake an
 * AlwaysValidTlsAuthentication, and BouncyCastle calls that object back while it negotiates.
 * UrlInfo just holds a host, port and path.
 */
using System;
using Org.BouncyCastle.Tls;

namespace Advantech.AdamForm.AdamRestfulLib
{
    public class UrlInfo
    {
        public string Host { get; set; }
        public int Port { get; set; }
        public string Path { get; set; }
    }


    // 一個客製化的 Client，用來繞過自簽憑證驗證
    class MyTls13Client : DefaultTlsClient
    {
        // 保存預計連線的主機位址
        private readonly string _host;

        public MyTls13Client(Org.BouncyCastle.Tls.Crypto.TlsCrypto crypto, string host) : base(crypto)
        {
            _host = host;
        }

        /// <summary>
        /// With only one version offered, a server without TLS 1.3 fails the handshake instead of
        /// falling back to an older version.
        /// </summary>
        public override ProtocolVersion[] GetProtocolVersions()
        {
            // 强制只使用 TLS 1.3
            return new ProtocolVersion[] { ProtocolVersion.TLSv13 };
        }

        public override TlsAuthentication GetAuthentication()
        {
            // 让我们自己的类来处理证书验证
            return new AlwaysValidTlsAuthentication();
        }

        /// <summary>
        /// Returning null forces a full handshake on every connection.
        /// </summary>
        public override TlsSession GetSessionToResume()
        {
            // 不使用 Session Resumption
            return null;
        }
    }

    /// <summary>
    /// 一個簡化的 TlsAuthentication，永遠把伺服器憑證視為合法
    /// </summary>
    public class AlwaysValidTlsAuthentication : TlsAuthentication
    {
        /// <summary>
        /// Null means the client sends no certificate, even if the server asks for one.
        /// </summary>
        public TlsCredentials GetClientCredentials(CertificateRequest certificateRequest)
        {
            // 不需要客戶端憑證時，回傳 null
            return null;
        }

        /// <summary>
        /// Returning without throwing lets the handshake go on, because an exception from this
        /// callback would abort the connection.
        /// </summary>
        public void NotifyServerCertificate(TlsServerCertificate serverCertificate)
        {
            // 收到伺服器憑證時呼叫，此處不做驗證
            Console.WriteLine("Server certificate received, skipping validation.");
        }
    }
}
