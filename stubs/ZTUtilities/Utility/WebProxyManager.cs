// Stand-in for the maker's proxy settings helper: the proxy the wizard stored, or none.
using System;
using System.Net;
using ZTConfiguration;

namespace ZTUtilities.Utility
{
    public static class WebProxyManager
    {
        /// <summary>The configured proxy, or null (direct connection) when the proxy is off.</summary>
        public static IWebProxy GetProxy()
        {
            try
            {
                if (!Configuration.GetValueAsBool(SectionDef.Internet, InternetParamDef.useProxy))
                    return null;
                string address = Configuration.GetValue(SectionDef.Internet, InternetParamDef.proxyAddress);
                int port = Configuration.GetValueAsInt(SectionDef.Internet, InternetParamDef.proxyPort);
                if (string.IsNullOrEmpty(address))
                    return null;
                WebProxy proxy = new WebProxy(address, port);
                proxy.BypassProxyOnLocal = Configuration.GetValueAsBool(SectionDef.Internet, InternetParamDef.proxyBypassLocal);
                string login = Configuration.GetValue(SectionDef.Internet, InternetParamDef.proxyLogin);
                if (!string.IsNullOrEmpty(login))
                    proxy.Credentials = new NetworkCredential(login, Configuration.GetValue(SectionDef.Internet, InternetParamDef.proxyPassword));
                return proxy;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
