/*
 * Wraps one device host in a single object that builds six service objects, all given the same
 * injected HTTP client, the same host and a URL scheme picked from the encryption flag. Login
 * state, user name and access level are read through the user-account service, so this class keeps
 * no account state of its own. The last HTTP status is read from the shared client, so it reflects
 * whichever service made the most recent request. Disposing releases that shared client once,
 * guarded by a flag.
 */
using System;
using System.Net;
using Advantech.Common;
using Advantech.Adam;
using System.Net.Http;

namespace Advantech.AdamForm.AdamRestfulLib
{
    public class AdamRestfulClient : IDisposable
    {
        /// <summary>
        /// Passed by reference to every service, so a request made through any of them updates
        /// LastStatusCode here.
        /// </summary>
        IAdvHttpClient m_httpClient = null;
        string m_host = null; 
        bool m_disposed = false;
        string m_urlPrefix = null;
      

        public string HostIpAddress { get { return m_host; } }

        public bool IsLogin
        {
            get { return UserAccount.IsLogin; }
        }

        public string UserName
        {
            get { return UserAccount.UserName; }
            
        }


        public AccountLevelType LevelType
        {
            get { return UserAccount.LevelType; }
            // Writes straight through to UserAccount, so any code reading that service sees the
            // new level.
            set { UserAccount.LevelType = value; }
        }

        public string MacAddress { get; }

        public CertificateService Certificate { get; }

        public UserAccountService UserAccount { get; }
        public NetworkSettingService NetworkSetting { get; }
        public AccessControlService AccessControl { get; }

        public UserDefModbusService UserDefModbus { get; }

        public ProfileService Profile { get; }



        public HttpStatusCode LastHttpStatusCode
        {
            get { return m_httpClient.LastStatusCode; }
        }

        /// <summary>
        /// Host and mac are stored as given, with no checks; each service is created and then
        /// initialized before the constructor returns.
        /// </summary>
        public AdamRestfulClient(string host, string mac, IAdvHttpClient iAdvHttpClient, bool isEncrypted /* true / false */)
        {
            m_host = host;
            m_httpClient = iAdvHttpClient;
            MacAddress = mac;
            if (isEncrypted)
            {
                m_urlPrefix = "https://";
            }
            else
            {
                m_urlPrefix = "http://";
            }

            this.Certificate = new CertificateService(iAdvHttpClient);
            this.Certificate.Initialize(host, m_urlPrefix);

            this.UserAccount = new UserAccountService(iAdvHttpClient);
            this.UserAccount.Initialize(host, m_urlPrefix);

            this.NetworkSetting = new NetworkSettingService(iAdvHttpClient);
            this.NetworkSetting.Initialize(host, m_urlPrefix);

            this.AccessControl = new AccessControlService(iAdvHttpClient);
            this.AccessControl.Initialize(host, m_urlPrefix);

            this.UserDefModbus = new UserDefModbusService(iAdvHttpClient);
            this.UserDefModbus.Initialize(host, m_urlPrefix);

            this.Profile = new ProfileService(iAdvHttpClient);
            this.Profile.Initialize(host, m_urlPrefix);
        }

        #region "Dispose"

        // Public implementation of Dispose pattern callable by consumers.
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Protected implementation of Dispose pattern.
        protected virtual void Dispose(bool disposing)
        {
            // The flag turns a second Dispose call, or a later finalizer run, into a no-op.
            if (!m_disposed)
            {
                // The finalizer passes false, so this branch skips the client, which may already
                // have been finalized.
                if (disposing)
                {                  // Free other state (managed objects).
                    m_httpClient?.Dispose();
                    m_httpClient = null;
                }

                m_disposed = true;
            }
        }

        // Use C# destructor syntax for finalization code.
        ~AdamRestfulClient()
        {
            // Simply call Dispose(false).
            Dispose(false);
        }


        #endregion 
    }
}
