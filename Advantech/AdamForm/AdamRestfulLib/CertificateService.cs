using System;

namespace Advantech.AdamForm.AdamRestfulLib
{
    /// <summary>
    /// Holds the device address for the certificate pages; callers only initialize it.
    /// </summary>
    public class CertificateService
    {
        string m_urlPrefix;
        string m_host;

        private IAdvHttpClient m_advHttpClient;

        public CertificateService(IAdvHttpClient iadvHttpClient)
        {
            m_advHttpClient = iadvHttpClient;
        }

        public void Initialize(string host, string urlPrefix)
        {
            m_host = host;
            m_urlPrefix = urlPrefix;
        }
    }
}
