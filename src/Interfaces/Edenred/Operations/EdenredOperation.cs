/*
 * Base for operations sent to and answered by the Edenred online web service. Subclasses supply
 * Function, OperationType and InputDetailDataType, and parse the detail payload in
 * DeserializeOutputDataDetail. Deserialize copies the echoed request fields from a
 * RispostaOpOnline into EchoResponseData, parses the response code, and keeps the detail data both
 * as Base64 and decoded. It then calls the subclass hook last, so that hook sees every field
 * already set. ToString lays these values out as a readable log block.
 */
using System;
using CommonUtilities;
using CommonUtilities.ExtensionMethods;
using CommonUtilities.SmartCard;
using ZTConfiguration;
using ZTExtWebServiceClient.Edenred;

namespace IxmeTia.Interfaces.Edenred.Operations 
{
    public abstract class EdenredOperation 
    {
        public const string  EDENRED_COMPANY_CODE = "01";
        public const string STAN = "000000";

        /// <summary>
        /// These fields are set only by the constructor that takes input data; the parameterless
        /// constructor leaves them at their defaults.
        /// </summary>
        protected string                    _circuitCode;
        protected string                    _cardNumber;
        protected SmartCard_EDENRED.CardType _cardType;

        /* Parametri restituiti dal WS ad esclusione del codice della risposta
        		     * e dei miei dati vari custom... */
        public class EchoResponseData
        {
            public string           TID { get; set; }
            public string           affiliatedCode { get; set; }
            public string           function { get; set; }
            public string           operationType { get; set; }
            public DateTime         operationDateTime { get; set; }
            public string           RRN { get; set; }
            public string           companyCode { get; set; }
            public string           circuitCode { get; set; }
            public string           cardNumber { get; set; }
            public int?             MACKeyIndex { get; set; }
            public string           MAC { get; set; }
        }

        /// <summary>
        /// Stays null until Deserialize has run.
        /// </summary>
        private EchoResponseData _echoData;

        protected int _responseCode;
        protected string _responseDescription;
        protected string _authorizationCode;

        protected string _outputDetailDataType;
        protected string _outputDetailDataBase64;
        protected string _decodedOutputDetailData;
    
        public abstract string Function { get; }
        
        public abstract string OperationType { get; }

        public abstract string InputDetailDataType { get; }

        public EchoResponseData EchoData { get { return _echoData; } }
        
        public int ResponseCode { get { return _responseCode; } }

        public string ResponseDescription { get { return _responseDescription; } }

        /// <summary>
        /// For example, code 0 and description "OK" give "0 - OK".
        /// </summary>
        public string FormattedMessage { get { return _responseCode + " - " + _responseDescription; } }

        public string AuthorizationCode { get { return _authorizationCode; } }

        public string OutputDetailDataType { get { return _outputDetailDataType; } }
        
        public string OutputDetailDataBase64 { get { return _outputDetailDataBase64; } }

        public string DecodedOutputDetailData { get { return _decodedOutputDetailData; } }

        public string CircuitCode { get { return _circuitCode; } }

        public string CardNumber { get { return _cardNumber; } }

        public SmartCard_EDENRED.CardType  CardType { get { return _cardType; } }


        //Costruttore di operazioni che inviano dati in input
        public EdenredOperation(string circuitCode, string cardNumber, SmartCard_EDENRED.CardType cardType) 
        {
            _circuitCode = circuitCode;
            _cardNumber = cardNumber;
            _cardType = cardType;
        }

        //Costruttore per tutte le altre operazioni
        public EdenredOperation() 
        {
        }

        /// <summary>
        /// Called as the final step of Deserialize, after the response code, the description and
        /// both forms of the detail data are stored.
        /// </summary>
        protected abstract void DeserializeOutputDataDetail();
        
		public void Deserialize(RispostaOpOnline onlineResponse)
		{
            _echoData = new EchoResponseData();

            _echoData.TID = onlineResponse.idTerminale;
            _echoData.affiliatedCode = onlineResponse.codConvenzione;
            _echoData.function = onlineResponse.funzioneMsg;
            _echoData.operationType = onlineResponse.tipoOperazione;
            // The date text must match the exact 14-digit pattern yyyyMMddHHmmss.
            _echoData.operationDateTime = DataParser.ParseExactDateTime(onlineResponse.dataOraOperazione, "yyyyMMddHHmmss");
            _echoData.RRN = onlineResponse.rrn;
            _echoData.companyCode = onlineResponse.codCompagnia;
            _echoData.circuitCode = onlineResponse.codCircuito;
            _echoData.cardNumber = onlineResponse.numCarta;
            _echoData.MACKeyIndex = onlineResponse.macKeyIndex_r;
            _echoData.MAC = onlineResponse.mac_r;

            // Effettua il parsing dei valori arrivati dall'interfacciamento SOAP & adegua quelli
            //  di risposta all'applicazione
            _responseCode                = int.Parse(onlineResponse.codRisposta);
            _responseDescription         = onlineResponse.descRisposta;
            _authorizationCode           = onlineResponse.codAutorizzazione;

            _outputDetailDataType        = onlineResponse.tipoDatiDettaglio_r;
            _outputDetailDataBase64      = onlineResponse.datiDettaglio_r;
            // The raw Base64 text is kept beside its decoded form, so both can be read later.
            _decodedOutputDetailData     = onlineResponse.datiDettaglio_r.FromBase64();  
            
            DeserializeOutputDataDetail();
        }

        /// <summary>
        /// Subclasses can override this to change the detail text that ToString shows.
        /// </summary>
        protected virtual string GetDetailData()
        { 
            return _decodedOutputDetailData;
        }

		public override string ToString() {
			// {3:000} pads the response code to three digits, e.g. 5 prints as "005". The label
			// "TIPO DATI DETTAGLIO" appears twice: first for the input data type, then for the
			// output data type.
			return string.Format("\nOL:[\n\tFUNZIONE MESSAGGIO = {0}\n\tTIPO OPERAZIONE = {1}\n\tTIPO DATI DETTAGLIO = {2}\n\tCODICE RISPOSTA = {3:000}\n\tDESCRIZIONE RISPOSTA = {4}\n\tCODICE AUTORIZZAZIONE = {5}\n\tTIPO DATI DETTAGLIO = {6}\n\tDATI DETTAGLIO = {7}\n]\n",
				Function, OperationType, InputDetailDataType, ResponseCode, ResponseDescription, AuthorizationCode, OutputDetailDataType, GetDetailData());
		}
    }

    public class EdenredDeserializeException : Exception
    {
        private string _serializedData;
        public string SerializedData { get { return _serializedData; } }

        /// <summary>
        /// The serialized text is appended in brackets to the message, e.g. message "bad field" and
        /// data "A1" give "bad field [A1]".
        /// </summary>
        public EdenredDeserializeException(string message, string serializedData)
            : base(message + " [" + serializedData + "]")
        {
            _serializedData = serializedData;
        }
    }
}
