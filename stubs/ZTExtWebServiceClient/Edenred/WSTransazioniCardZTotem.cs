// Stand-in for the maker's client of the voucher-card online-operation service: the request
// fields are POSTed as one JSON object to {service address}/operazioneOnline and the JSON reply
// fills RispostaOpOnline.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ZTUtilities.VersioningControl;
using ZTUtilities.WebServiceHandling;

namespace ZTExtWebServiceClient.Edenred
{
    public class RispostaOpOnline
    {
        public string idTerminale { get; set; }
        public string codConvenzione { get; set; }
        public string funzioneMsg { get; set; }
        public string tipoOperazione { get; set; }
        public string dataOraOperazione { get; set; }
        public string rrn { get; set; }
        public string codCompagnia { get; set; }
        public string codCircuito { get; set; }
        public string numCarta { get; set; }
        public int? macKeyIndex_r { get; set; }
        public string mac_r { get; set; }
        public string codRisposta { get; set; }
        public string descRisposta { get; set; }
        public string codAutorizzazione { get; set; }
        public string tipoDatiDettaglio_r { get; set; }
        public string datiDettaglio_r { get; set; }
    }

    public class WSTransazioniCardZTotem
    {
        public const string SERVICE_NAMESPACE = "Edenred";
        public const string OPERATION = "operazioneOnline";

        /// <summary>
        /// Service address. Absolute: used as is; a path: taken on the HR portal; empty: the portal's
        /// {web services path}/Edenred.
        /// </summary>
        public string Url { get; set; }
        public IWebProxy Proxy { get; set; }
        /// <summary>Milliseconds.</summary>
        public int Timeout { get; set; } = 100000;

        public RispostaOpOnline operazioneOnline(string idTerminale, string codConvenzione, string funzioneMsg, string tipoOperazione,
                                                 string dataOraOperazione, string rrn, string codCompagnia, string codCircuito,
                                                 string numCarta, string datiOperazioneOriginale, string tipoDatiDettaglio, string datiDettaglio,
                                                 int macKeyIndex, bool macKeyIndexSpecified, string mac, string hash)
        {
            var request = new
            {
                idTerminale, codConvenzione, funzioneMsg, tipoOperazione, dataOraOperazione, rrn, codCompagnia, codCircuito,
                numCarta, datiOperazioneOriginale, tipoDatiDettaglio, datiDettaglio,
                macKeyIndex = macKeyIndexSpecified ? (int?)macKeyIndex : null, mac, hash
            };
            string reply = Post(ServiceAddress().TrimEnd('/') + "/" + OPERATION, JsonConvert.SerializeObject(request));
            RispostaOpOnline response = JsonConvert.DeserializeObject<RispostaOpOnline>(reply);
            if (response == null)
                throw new WebException("empty reply from " + OPERATION);
            return response;
        }

        public IAsyncResult BeginoperazioneOnline(string idTerminale, string codConvenzione, string funzioneMsg, string tipoOperazione,
                                                  string dataOraOperazione, string rrn, string codCompagnia, string codCircuito,
                                                  string numCarta, string datiOperazioneOriginale, string tipoDatiDettaglio, string datiDettaglio,
                                                  int macKeyIndex, bool macKeyIndexSpecified, string mac, string hash,
                                                  AsyncCallback callback, object asyncState)
        {
            TaskCompletionSource<RispostaOpOnline> completion = new TaskCompletionSource<RispostaOpOnline>(asyncState);
            Task.Run(() =>
            {
                try
                {
                    completion.SetResult(operazioneOnline(idTerminale, codConvenzione, funzioneMsg, tipoOperazione, dataOraOperazione, rrn,
                                                          codCompagnia, codCircuito, numCarta, datiOperazioneOriginale, tipoDatiDettaglio,
                                                          datiDettaglio, macKeyIndex, macKeyIndexSpecified, mac, hash));
                }
                catch (Exception ex)
                {
                    completion.SetException(ex);
                }
                if (callback != null)
                    callback(completion.Task);
            });
            return completion.Task;
        }

        /// <summary>Waits for the call and returns its reply; a failed call throws its exception.</summary>
        public RispostaOpOnline EndoperazioneOnline(IAsyncResult asyncResult)
        {
            Task<RispostaOpOnline> task = (Task<RispostaOpOnline>)asyncResult;
            try
            {
                return task.Result;
            }
            catch (AggregateException ex)
            {
                throw ex.InnerException;
            }
        }

        private string ServiceAddress()
        {
            string url = (Url ?? string.Empty).Trim();
            if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                return url;
            string portal = WBSClient.PortalAddress.Trim().TrimEnd('/');
            if (string.IsNullOrEmpty(portal))
                throw new WebException("HR portal address not configured", WebExceptionStatus.NameResolutionFailure);
            if (url.Length > 0)
                return portal + "/" + url.TrimStart('/');
            return portal + "/" + ApplicationInfoDictionary.GetWebAppPath(WebApp.Webservices).Trim('/') + "/" + SERVICE_NAMESPACE;
        }

        private string Post(string url, string json)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/json; charset=utf-8";
            request.Timeout = Timeout > 0 ? Timeout : 100000;
            if (Proxy != null)
                request.Proxy = Proxy;
            byte[] bytes = Encoding.UTF8.GetBytes(json);
            request.ContentLength = bytes.Length;
            using (Stream s = request.GetRequestStream())
            {
                s.Write(bytes, 0, bytes.Length);
            }
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
