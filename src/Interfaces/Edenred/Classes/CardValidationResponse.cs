/*
 * Parses a '|'-separated card-validation answer into raw string fields and two item lists, then
 * validates it. Properties turn the raw codes into enums through switch mappings, and unmatched
 * codes become the Unknown members. WSDeserialize throws EdenredDeserializeException when fields
 * are missing and EdenredCardValidationException when the codes are rejected. The object can only
 * be read, since WSSerialize always throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonUtilities.ExtensionMethods;
using CommonUtilities.SmartCard;
using IxmeTia.Interfaces.Edenred.Operations;

namespace IxmeTia.Interfaces.Edenred.Classes
{
    public class CardValidationResponse : IEdenredDetailData
    {
        private const char DETAIL_SEPARATOR = '|';

        private string _circuitCode;
        private string _cardNumber;
        private string _auth;
        private string _applicationId;
        private string _responseDescription;
        private string _executeCardOperation;
        private int _appParameterNumber;
        private EdenredDataList<AppParameter> _appParameters;
        private int _carnetNumber;
        private EdenredDataList<Carnet> _carnet;
        private string _economicGroup;
        private string _service;
        private string _scope;

        /// <summary>
        /// Fixed tag "CVO" for this kind of answer; ToString uses the same label.
        /// </summary>
        public string DetailDataType
        {
            get { return "CVO"; }
        }

        public string CircuitCode
        {
            get { return _circuitCode; }
        }

        public string CardNumber
        {
            get { return _cardNumber; }
        }

        /// <summary>
        /// The switch alone decides the mapping, and the enum's numeric values play no part. For
        /// example, "02" maps to RFID_Activation and "03" maps to UnknownCode.
        /// </summary>
        public Authorization AuthorizationCode
        {
            get 
            {
                switch (_auth) 
                {
                    case "01": return Authorization.OK;
                    case "00": return Authorization.KO;
                    case "02": return Authorization.RFID_Activation;
                    default: return Authorization.UnknownCode;
                }
            }
        }

        public ApplicationID ApplicationIDType
        {
            get
            {
                switch (_applicationId) 
                {
                    case "0600": return ApplicationID.Smart;
                    case "0100": return ApplicationID.CardFlex;
                    default: return ApplicationID.UnknownApplicationID;
                }
            }
        }

        public string ResponseDescription
        {
            get { return _responseDescription; }
        }

        /// <summary>
        /// An empty field and "0" both mean No; any other unlisted value is Unknown.
        /// </summary>
        public CardOperationExecute ExecuteCardOperation
        {
            get 
            {
                switch (_executeCardOperation)
                {
                    case ""  :  return CardOperationExecute.No;
                    
                    case "0" :  return CardOperationExecute.No;
                    case "1" :  return CardOperationExecute.Execute;
                    case "2" :  return CardOperationExecute.ExecuteOnline;
                    
                    default : return CardOperationExecute.Unknown;
                }
            }
        }

        public int AppParameterNumber
        {
            get { return _appParameterNumber; }
        }

        public List<AppParameter> AppParameters
        {
            get { return _appParameters; }
        }

        public int CarnetNumber
        {
            get { return _carnetNumber; }
        }

        public List<Carnet> Carnet
        {
            get { return _carnet; }
        }

        public string EconomicGroup
        {
            get { return _economicGroup; }
        }

        /// <summary>
        /// The raw value is trimmed at its end in WSDeserialize, so a padded "K " still matches
        /// "K".
        /// </summary>
        public Service ServiceType
        {
            get
            {
                switch (_service) 
                {
                    case "0W": return Service.E_LunchSmart;
                    case "K":  return Service.TicketServiceSmart;
                    case "R": return Service.TicketRestaurantSmart;
                    case "1A":     return Service.PostePayLunchSmart;
                    default : return Service.UnknownService;
                }
            }
        }

        public string Scope
        {
            get { return _scope; }
        }

        /// <summary>
        /// True only for OK authorization together with on-line execution; this also triggers the
        /// application-ID check.
        /// </summary>
        public bool CardAuthorized
        {
            get 
            {
                return AuthorizationCode == Authorization.OK && ExecuteCardOperation == CardOperationExecute.ExecuteOnline;
            }
        }

        #region construction/initialization

        /// <summary>
        /// The lists are created here so that WSDeserialize can fill them.
        /// </summary>
        public CardValidationResponse()
        {
            _appParameters = new EdenredDataList<AppParameter>();
            _carnet = new EdenredDataList<Carnet>();
        }

        #endregion

        #region IWSSerializable implementation

        /*
         Card Validation Operation - answer detail format

         0   CODICE CIRCUITO CARTA			    CircuitCode		    if NULL it denotes fieldcards
         1   NUMERO CARTA					    CardNumber		    if NULL it denotes fieldcards
         2   ESITO AUTORIZZAZIONE 01 / 00
         3   APPLICAZIONE 0600 / 0100	        ApplicationID	    0600 => SMART / 0100 => FIELDCARD
         4   DESCRIZIONE ESITO
         5   ESEGUI DLL/C 0|1|2


         0 - NO
         1 - Esegui
         2 - Esegui blocco on-line
         6   NR.PARAMETRI [N2]                 AppParameterNumber  <number of app parameters>
            PARAMETRI | separati
            END                                 AppParameters #<number of app parameters> * (VA1 | VA2) separati da ;
            (riga costruita in funzione del NR.PARAMETRI)

	     7   NR.CARNET [N3]                      CarnetNumber        <number of carnet>
             CARNET | separati                  
             END                                 Carnet        #<number of carnet> * ( CC | ID | TA ) separati dal simbolo ;
             (riga costruita in funzione del NR.CARNET)             
         8   GRUPPO ECONOMICO                    EconomicGroup       if NULL it denotes fieldcards
         9   SERVIZIO 0W / K / R / 1A	        Service             if NULL it denotes fieldcards
         10  AMBITO                              Scope   
         
        ------------------------------------------------------------------------------------*/

        public void WSDeserialize(
            string dataDetail
            )
        {
            // The string returned by RemoveLast(1) is split on '|'; an empty segment stays as an
            // empty field.
            string[] returnedFields = dataDetail.RemoveLast(1).Split(DETAIL_SEPARATOR);
            // At least 13 fields are needed, and any extra ones are ignored.
            if (returnedFields.Length < 13)
            {
                throw new EdenredDeserializeException(string.Format("CVO too few data fields in answer = {0}.", returnedFields.Length), dataDetail);
            }

            _circuitCode = returnedFields[0];
            _cardNumber = returnedFields[1];
            _auth = returnedFields[2];
            _applicationId = returnedFields[3];
            _responseDescription = returnedFields[4].TrimEnd();
            _executeCardOperation = returnedFields[5];

            // int.Parse throws FormatException for a non-numeric count. The counts are stored as
            // read, and each list is filled from its own field independently of them.
            _appParameterNumber = int.Parse(returnedFields[6]);
            _appParameters.WSDeserialize(returnedFields[7]);

            _carnetNumber = int.Parse(returnedFields[8]);
            _carnet.WSDeserialize(returnedFields[9]);

            // Trailing padding is trimmed from the free-text and code fields before they are
            // mapped.
            _economicGroup = returnedFields[10].TrimEnd();
            _service = returnedFields[11].TrimEnd();
            _scope = returnedFields[12].TrimEnd();

            // Only "01" and "00" pass, so "02" (RFID activation) or an unknown code throws here,
            // before KO is reported.
            if ((AuthorizationCode != Authorization.OK) &&
                (AuthorizationCode != Authorization.KO))
            {
                throw new EdenredCardValidationException(ResponseDescription +
                                                    " (" + _auth + " - " + AuthorizationCode + ") invalid authorization");
            }

            // Only No ("" or "0") and on-line execution ("2") are accepted; "1" and unknown values
            // throw.
            if ((ExecuteCardOperation != CardOperationExecute.No) &&
                (ExecuteCardOperation != CardOperationExecute.ExecuteOnline))
            {
                throw new EdenredCardValidationException(ResponseDescription +
                                                    " (" + _executeCardOperation + " - " + ExecuteCardOperation + ") invalid card operation");
            }

            // A valid KO answer still throws, with the denial text from the response.
            if (AuthorizationCode == Authorization.KO)
            {
                throw new EdenredCardValidationException(ResponseDescription +
                                                    " (" + _auth + " - " + AuthorizationCode + ") card authorization denied");
            }

            // Example: "01" with "2" and "0100" throws invalid application ID, while "01" with "0"
            // passes without checking the application.
            if (CardAuthorized)
            {
                if ((ApplicationIDType != ApplicationID.Smart))
                {
                    throw new EdenredCardValidationException(ResponseDescription +
                                                        "(" + _applicationId + "->" + ApplicationIDType + ") invalid application ID");
                }
            }
        }

        /// <summary>
        /// The card-validation answer is only received, never sent, so it cannot be serialized.
        /// </summary>
        public string WSSerialize()
        {
            throw new NotSupportedException();
        }

        #endregion

        /// <summary>
        /// Shows the raw codes, and for the service also its mapped enum name.
        /// </summary>
        public override string ToString()
        {
            return string.Format
            (
@"
	CVO:[
		CODICE CIRCUITO CARTA = {0}
		NUMERO CARTA = {1}
		ESITO AUTORIZZAZIONE = {2}
		APPLICAZIONE = {3}
		DESCRIZIONE ESITO = {4}
		ESEGUI DLL/C = {5}
		NR.PARAMETRI = {6}
		PARAMETRI:[
			{7}
		]
		NR.CARNET = {8}
		CARNET:[
			{9}
		]
		GRUPPO ECONOMICO = {10}
		SERVIZIO = {11} {12}
		AMBITO = {13}
	]
",
            _circuitCode,
            _cardNumber,
            _auth,
            _applicationId,
            _responseDescription,
            _executeCardOperation,
            _appParameterNumber,
            string.Join("\n\t\t\t", _appParameters.Select(app => app.ToString()).ToArray()),
            _carnetNumber,
            string.Join("\n\t\t\t", _carnet.Select(cr => cr.ToString()).ToArray()),
            _economicGroup,
            _service,
            ServiceType,
            _scope
            );
        }

        #region Public internal enumerables
        /// <summary>
        /// The numbers line up with the two-digit codes, but parsing uses the AuthorizationCode
        /// switch.
        /// </summary>
        public enum Authorization
        {
            UnknownCode = -1,
            OK = 1,
            KO = 0,
            RFID_Activation = 2
        };

        /// <summary>
        /// "0" = NO
        /// "1" = Esegui
        /// "2" = Esegui blocco on-line
        /// </summary>
        public enum CardOperationExecute
        {
            /// <summary>
            /// Unknown is 0, so an unset value of this enum reads as Unknown.
            /// </summary>
            Unknown = 0,
            No = 1,
            Execute = 2,
            ExecuteOnline = 3
        };

        public enum ApplicationID
        {
            UnknownApplicationID = 0,
            /// <summary>
            /// Only Smart is accepted for an authorized card.
            /// </summary>
            Smart = 600,
            CardFlex = 100
        };

        public enum Service
        {
            UnknownService = 0,
            E_LunchSmart = 1,
            TicketServiceSmart = 2,
            TicketRestaurantSmart = 3,
            PostePayLunchSmart = 4
        };
        #endregion
    }
}
