/*
 * Builds and sends a card feedback request to the Edenred web service. The class supplies the
 * fixed function, operation type and detail data type codes that the base operation uses. Output
 * parsing is left empty because the reply carries no detail object. RunCardFeedback packs the
 * additional data string and hands it, together with this operation and the feedback category, to
 * the generic Edenred client.
 */
using System;
using IxmeTia.Interfaces.Edenred.Classes;
using static CommonUtilities.SmartCard.SmartCard_EDENRED;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Interfaces.Edenred.Operations
{
    public class EdenredFeedback : EdenredOperation
    {
        #region properties
        public override string Function
        {
            get
            {
                return "2";
            }
        }

        public override string OperationType
        {
            get
            {
                return "000007";
            }
        }

        public override string InputDetailDataType
        {
            get
            {
                return "FDC";
            }
        }

        #endregion

        public EdenredFeedback(string circuitCode, string cardNumber, CardType cardType) 
                        : base(circuitCode, cardNumber, cardType)
        {
        }

        public EdenredFeedback()
            : base()
        {
        }

        protected override void DeserializeOutputDataDetail()
        {
            // No object to be tokenized
        }

        /// <summary>
        /// Edenred feedback
        /// </summary>
        /// <param name="codAuth">Authorization code</param>
        /// <param name="originalOpDateTime">Original operation date time</param>
        /// <param name="fdc">Feedback category</param>
        /// <returns>ZTWBSResponse</returns>
        public ZTWBSResponse<EdenredFeedback> RunCardFeedback(string codAuth, DateTime originalOpDateTime, CardFeedback fdc)
        {
            WBSClientEdenred<EdenredFeedback> wbsClientEdenred = new WBSClientEdenred<EdenredFeedback>();

            // The fields are concatenated with no separators: Function "2", then STAN, then
            // codAuth left-padded with zeros to 12 characters ("1234" becomes "000000001234"; a
            // longer code is kept whole), then the original operation time as yyyyMMddHHmmss, then
            // the company code. A null codAuth throws before any call is made.
            string additionalData = String.Format("{0}{1}{2}{3:yyyyMMddHHmmss}{4}",
                                                    Function, STAN, codAuth.PadLeft(12, '0'), originalOpDateTime, EDENRED_COMPANY_CODE);

            return wbsClientEdenred.RunEdenredWBS(this, additionalData, fdc);
        }

    }
}
