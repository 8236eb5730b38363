// Stand-in for the maker's certificate policy switch: turns the standard validation of the
// servers' certificates on or off for every HTTPS call of the program.
using System.Net;

namespace ZTUtilities
{
    public static class X509CertificatePolicy
    {
        public static void SetValidationCertificate(bool validate)
        {
            ServicePointManager.ServerCertificateValidationCallback = validate ? null : new System.Net.Security.RemoteCertificateValidationCallback((sender, certificate, chain, errors) => true);
        }
    }
}
