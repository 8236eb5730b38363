using CommonUtilities.SmartCard;
using static CommonUtilities.SmartCard.SmartCard_EDENRED;

using CommonUtilities.Device.Common;

using System.IO.Ports;

using IxmeTia.Interfaces.Edenred.Classes;
using ZTUtilities.WebServiceHandling;


namespace IxmeTia.Interfaces.Edenred.Operations
{
    /// <summary>
    /// Card validation call: sends an RVC detail block and reads a CVO detail block back from the
    /// meal-voucher service.
    /// </summary>
    public class EdenredRequest : EdenredOperation
    {
        private CardValidationRequest _validationRequestRVC;

        private CardValidationResponse _validationResponseCVO;

        /// <summary>
        /// Fixed codes identify this operation to the service; the base class uses them when
        /// building the request.
        /// </summary>
        public override string Function   { get { return "1"; } }

        public override string OperationType { get { return "000004"; } }

        public override string InputDetailDataType { get { return "RVC"; } }

        /// <summary>
        /// Exposes the request object despite the "Response" in its name.
        /// </summary>
        public CardValidationRequest ValidationResponseRVC { get { return _validationRequestRVC; } }

        public CardValidationResponse ValidationResponseCVO { get { return _validationResponseCVO; } }

        public EdenredRequest(string circuitCode, string cardNumber, SmartCard_EDENRED.CardType cardType)
            : base(circuitCode, cardNumber, cardType)
        {
            _validationRequestRVC = new CardValidationRequest();
            _validationResponseCVO = new CardValidationResponse();
        }

        public EdenredRequest()
            : base()
        {
            _validationRequestRVC = new CardValidationRequest();
            _validationResponseCVO = new CardValidationResponse();
        }

        /// <summary>
        /// Only output whose detail type matches the CVO type is decoded; any other type leaves the
        /// response object untouched.
        /// </summary>
        protected override void DeserializeOutputDataDetail()
        {
            if (_outputDetailDataType == _validationResponseCVO.DetailDataType)
            {
                _validationResponseCVO.WSDeserialize(_decodedOutputDetailData);
            }
        }

        public ZTWBSResponse<EdenredRequest> RunCardValidationRequest(CardValidationRequest rvc)
        {
            WBSClientEdenred<EdenredRequest> webserviceEdenred = new WBSClientEdenred<EdenredRequest>();
            // Passes this instance so the client can fill it from the reply.
            return webserviceEdenred.RunEdenredWBS(this, string.Empty, rvc);
        }

        protected override string GetDetailData()
        {
            // Falls back to the base detail data when the output is not a CVO block.
            if (_validationResponseCVO != null && _outputDetailDataType == _validationResponseCVO.DetailDataType)
            {
                return _validationResponseCVO.ToString();
            }
            else
            {
                return base.GetDetailData();
            }
        }
    }

}
