/*
 * Models one "RVC" card-validation detail record that travels as a pipe-separated string.
 * WSSerialize writes circuit code, card number, a fixed card-type flag and a fixed all-zero fiscal
 * code, each followed by the separator. WSDeserialize reads the same layout back but keeps only
 * the first two fields. The padded properties and ToString are the only views that format the
 * stored values.
 */
using CommonUtilities.ExtensionMethods;
using CommonUtilities.SmartCard;
using IxmeTia.Interfaces.Edenred.Operations;

namespace IxmeTia.Interfaces.Edenred.Classes
{
	public class CardValidationRequest : IEdenredDetailData, IEdenredWSSerializableData
	{
		public string DetailDataType { get { return "RVC"; } }

		private const char DETAIL_SEPARATOR = '|';
		private const string CARD_FLAG = "0";
		private const string COD_FISCALE = "0000000000000000";

		private string _circuitCode;
		/// <summary>
		/// Padding applies only to this property; WSSerialize and ToString write the stored value
		/// as given, e.g. "42" here reads "000042".
		/// </summary>
		public string CircuitCode { get { return _circuitCode.PadLeft(6, '0'); } }

		private string _cardNumber;
		public string CardNumber { get { return _cardNumber.PadLeft(16, '0'); } }


		public CardValidationRequest()
		{

		}

		public CardValidationRequest(string circuitCode, string cardNumber)
		{
			_circuitCode = circuitCode;
			_cardNumber = cardNumber;
		}

		public void WSDeserialize(string dataDetail)
		{
			// WSSerialize ends every field, including the last, with DETAIL_SEPARATOR, and
			// RemoveLast(1) here is paired with that trailing separator, so "A|B|0|F|" yields four
			// fields.
			var fields = dataDetail.RemoveLast(1).Split(DETAIL_SEPARATOR);
			// At least four fields are required, yet only the first two are kept; flag and fiscal
			// code always come from the constants.
			if (fields.Length < 4)
			{
				throw new EdenredDeserializeException(string.Format("RVC data fields wrong number = {0}. Expected = 4", fields.Length), dataDetail);
			}

			_circuitCode = fields[0];
			_cardNumber = fields[1];
		}

		public string WSSerialize()
		{
			return string.Format("{1}{0}{2}{0}{3}{0}{4}{0}",
						DETAIL_SEPARATOR, _circuitCode, _cardNumber, CARD_FLAG, COD_FISCALE);
		}

		public override string ToString()
		{
			return string.Format("\n\tRVC:[\n\t\tCODICE CIRCUITO CARTA = {0}\n\t\tNUMERO CARTA = {1}\n\t\tFLAG TIPO CARTA = {2}\n\t\tCODICE FISCALE = {3}\n\t]\n", _circuitCode, _cardNumber, CARD_FLAG, COD_FISCALE);
		}
	}
}
