// Stand-in for the maker's download helpers: portal links made absolute, files fetched over HTTP,
// and fixed-length identifiers padded with zeros.
using System;
using System.IO;
using System.Net;
using ZTConfiguration;
using ZTUtilities.Logging;
using ZTUtilities.WebServiceHandling;

namespace ZTUtilities.Utility
{
    public static class ParseUri
    {
        /// <summary>An absolute link is kept; a link relative to the HR portal gets the portal address in front.</summary>
        public static string GetHRPortalUri(string link)
        {
            Uri absolute;
            if (Uri.TryCreate(link, UriKind.Absolute, out absolute) && (absolute.Scheme == Uri.UriSchemeHttp || absolute.Scheme == Uri.UriSchemeHttps))
                return link;
            return WBSClient.PortalAddress.Trim().TrimEnd('/') + "/" + (link ?? string.Empty).TrimStart('/');
        }
    }

    public static class FileDownloader
    {
        /// <summary>Saves the file at url to destination; false (and logged) when it cannot be fetched.</summary>
        public static bool DownloadFile(string url, string destination)
        {
            try
            {
                string folder = Path.GetDirectoryName(destination);
                if (!string.IsNullOrEmpty(folder))
                    Directory.CreateDirectory(folder);
                using (WebClient client = new WebClient())
                {
                    IWebProxy proxy = WebProxyManager.GetProxy();
                    if (proxy != null)
                        client.Proxy = proxy;
                    client.DownloadFile(ParseUri.GetHRPortalUri(url), destination);
                }
                LogWriter.WriteLogEntry("downloaded " + url + " to " + destination, LogLevel.DEBUG);
                return true;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry("download of " + url + " failed", ex);
                return false;
            }
        }
    }

    public static class ZTStringFiller
    {
        /// <summary>Pads data with '0' to length (on the left, or on the right when fillRight); longer data is kept whole.</summary>
        public static string FillData(string data, int length, bool fillRight)
        {
            data = data ?? string.Empty;
            if (length <= 0)
                return data;
            return fillRight ? data.PadRight(length, '0') : data.PadLeft(length, '0');
        }
    }
}
