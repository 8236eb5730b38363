/*
 * Wraps one configured badge reader: the constructor reads the reader's technology, codify, baud
 * rate and badge layout from configuration and maps them to BSP reader and technology values. Open
 * then opens the device through BspReaders, and GetFirmwareVersion asks the reader for its
 * firmware text over its serial port. That text feeds Info and OkEDENRED. MakeRecord turns each
 * raw read into a BadgeRecord. It picks a decoder by codify, cuts the plant and ticket segments,
 * checks them, and throws BadgeRecordException on any failure.
 */
using System;
using System.Linq;
using ZTTransactions.Classes;
using ZTConfiguration;
using ZTUtilities;
using CommonUtilities.BSP;
using ZTUtilities.Logging;
using CommonUtilities.SmartCard;
using System.Threading;

namespace IxmeTia.BadgeReader
{
	public class ZTBadgeReader
	{
		#region Private class variables
		/// <summary>
		/// Badge layout and direction mode from configuration; read by IsBidirectional,
		/// GetDirection, CheckPlant and the GetBadgeSegment calls in MakeRecord.
		/// </summary>
		private BadgeFormat format;
		private SectionDef _reader;
		private Technology _technology;
		private Codify _codify;
		/// <summary>
		/// Passed unchanged to BspReaders.OpenDevice.
		/// </summary>
		private int _baudRate;
		/// <summary>
		/// Set to empty by Open and filled by GetFirmwareVersion with the reader's reply; Info and
		/// OkEDENRED depend on it.
		/// </summary>
		private string _firmwareVersion;
        /// <summary>
        /// Set once by SetBspPrivateProp in the constructor, from the reader section and
        /// technology.
        /// </summary>
        private READER_ID _bspReaderID;
        private READER_TECHNOLOGY _bspReaderTech;
		#endregion

        #region Public
		#region Public properties

		/// <summary>
		/// The reader involved
		/// </summary>
		public SectionDef Reader
		{
			get
			{
				return _reader;
			}
		}

		/// <summary>
		/// The technology involved
		/// </summary>
		public Technology Technology
		{
			get
			{
				return _technology;
			}
		}

		/// <summary>
		/// Codify involved
		/// </summary>
		public Codify Codify
		{
			get
			{
				return _codify;
			}
		}

		/// <summary>
		/// Firmware version of the reader
		/// </summary>
		public string FirmwareVersion
		{
			get { return _firmwareVersion; }
		}

		/// <summary>
		/// The BSP reader ID involved
		/// </summary>
		public READER_ID BspReaderID
		{
			get
			{
				return _bspReaderID;
			}
		}

		/// <summary>
		/// The BSP reader technology involved
		/// </summary>
		public READER_TECHNOLOGY BspReaderTechnology
		{
			get
			{
				return _bspReaderTech;
			}
		}

		public bool OkEDENRED
		{
			// True only for 433 MHz RFID readers whose firmware reply contains "RFID4"; it needs
			// GetFirmwareVersion to have filled the firmware text.
			get { return _technology == Technology.RFID433MHz && _firmwareVersion.Contains("RFID4"); }
		}

        /// <summary>
        /// Gets whether the reader is configured to work for either In or Out or bidirectionally
        /// </summary>
        public bool IsBidirectional
        {
            get
            {
                // NoChange and InverseEveryOther keep both directions available, while AlwaysIN
                // and AlwaysOUT force a single one in GetDirection.
                return format.DirectionalMode == DirectionalMode.NoChange || format.DirectionalMode == DirectionalMode.InverseEveryOther;
            }
        }

		/// <summary>
		/// Info on the technology used by the reader
		/// </summary>
		public string Info
		{
			get
			{
				// When no firmware text was read, it falls back to the technology name, for
				// example "Magnetic".
				if (_firmwareVersion != string.Empty)
				{
					return _firmwareVersion;
				}

				return _technology.ToString();
			}
		}

		#endregion

		#region Public constructors
		/// <summary>
		/// Constructor in the Object. 
		/// This constructor requires a string that represent the selected reader.
		/// </summary>
		/// <param name="reader">contains the selected reader informations </param>
		public ZTBadgeReader(SectionDef reader)
		{
			this._reader = reader;
			// All settings are read once here and kept for the life of the instance.
			this._technology = (Technology)Configuration.GetValueAsEnum(reader, ParamDef.BadgeTechnology, typeof(Technology));
			this._codify = (Codify)Configuration.GetValueAsEnum(reader, ParamDef.BadgeCodify, typeof(Codify));
            this._baudRate = Configuration.GetValueAsInt(reader, ParamDef.BaudRate);

            format = new BadgeFormat();
            format.DirectionalMode = (DirectionalMode)Configuration.GetValueAsEnum(reader, ParamDef.BadgeDirectional, typeof(DirectionalMode));
            format.IdPlantValue = Configuration.GetValue(reader, ParamDef.BadgeIDPlant_Value);
            format.IdPlantLength = Configuration.GetValueAsInt(reader, ParamDef.BadgeIDPlant_Length);
            format.IdPlantPosition = Configuration.GetValueAsInt(reader, ParamDef.BadgeIDPlant_Position);
            format.IdTicketLength = Configuration.GetValueAsInt(reader, ParamDef.BadgeIDTicket_Length);
            format.IdTicketPosition = Configuration.GetValueAsInt(reader, ParamDef.BadgeIDTicket_Position);

            // Must run after _reader and _technology are assigned, because it switches on both.
            SetBspPrivateProp();
		}

		#endregion

		#region Public methods

        /// <summary>
        /// Opens the reader device, resetting the FirmwareVersion property.
        /// </summary>
		public void Open()
		{
			// Cleared even for disabled readers, so Info reports the technology name until a new
			// firmware reply is read.
			_firmwareVersion = String.Empty;

			// A disabled reader is never opened and nothing is logged for it.
			if (this._technology == Technology.Disabled)
			{
				return;
			}

			string readerSettings = string.Format("{0}: TECHNOLOGY = {1}, BAUDRATE = {2}",
				BspReaderID.ToString(), BspReaderTechnology.ToString(), _baudRate.ToString());

            // The outcome is only logged, so callers get no return value to act on.
            bool res = BspReaders.OpenDevice(BspReaderID, BspReaderTechnology, _baudRate);

			if (res)
			{
				LogWriter.WriteLogEntry("OpenReader OK: " + readerSettings, LogLevel.BadgeReader);
			}
			else
			{
				LogWriter.WriteLogEntry("OpenReader ERROR: " + readerSettings, LogLevel.Error);
			}
		}

        /// <summary>
        /// Captures the firmware version of the reader.
        /// </summary>
        public void GetFirmwareVersion()
		{
			uint serialPort = BspReaders.GetSerialPortFromReader(BspReaderID, BspReaderTechnology);
			// A port number of 0 (uint.MinValue) is treated as "no serial port", and the firmware
			// text is left as it was.
			if(serialPort == uint.MinValue) 
			{
				return;
			}

			// Up to five attempts, with a 200 ms pause after each failed one, so about one second
			// in the worst case.
			for(int tries = 0; tries < 5;tries++)
			{
				if(BspSerialPorts.SerialCommand(serialPort, "v", ref _firmwareVersion))
				{
					break;
				}

				System.Threading.Thread.Sleep(200);
			}

			// Logs Info, which is the firmware text or, if that is empty, the technology name.
			LogWriter.WriteLogEntry(string.Format("# {0}: {1}", _reader.ToString(), Info), LogLevel.SilentDebug);
		}

        /// <summary>
        /// An empty configured plant value turns the check off; otherwise IdPlant must equal it
        /// exactly.
        /// </summary>
        private bool CheckPlant(BadgeRecord record)
        {
            return format.IdPlantValue == string.Empty || record.IdPlant == format.IdPlantValue;
        }

		#region Decoding
        /// <summary>
        /// Creates a record with the information read from the reader and the current state.
        /// </summary>
        /// <param name="rawData">Raw data buffer read from the reader.</param>
        /// <param name="readerVersus">Current direction of the reader.</param>
        /// <param name="record">Built record, or null if there's an error.</param>
        public void MakeRecord(string rawData, int readerVersus, out BadgeRecord record)
		{
            // The direction is fixed before decoding. On any failure further down the method
            // throws, so the caller never receives a half-filled record.
            record = new BadgeRecord(this._reader, rawData, GetDirection(readerVersus));

            bool result = false;
            bool plantOk = true;
            string decodedData = null;

            // The smart-card probe runs only when the application flag and this reader's OkEDENRED
            // are both set and the raw data is exactly 20 characters. A failed probe is only
            // logged, and decoding goes on.
            if (AppsLoader.OkEDENRED && OkEDENRED && rawData.Length == 20)
            {
                SmartCard_EDENRED edenredCard = new SmartCard_EDENRED(BspReaders.GetSerialPortFromReader(BspReaderID));

                CommonUtilities.SmartCard.APDUResponse resp = edenredCard.CheckEDENRED();
                if (edenredCard.OkEDENRED)
                {
                    LogWriter.WriteLogEntry("EDENRED card detected (" + rawData + ") firmware version " + edenredCard.VersionString, LogLevel.BadgeReader);
                    record.SmartCardEDENRED = edenredCard;
                }
                else
                {
                    LogWriter.WriteLogEntry("EDENRED card reading error (" + resp.ErrMessage + ")", LogLevel.BadgeReader);
                }
            }

            // This branch relies on the probe above; if no card was attached, result stays false
            // and WrongDecoding is thrown. IdPlant is not set here and plantOk stays true.
            if (this.Codify == Codify.EDENRED)
            {
                if (record.OkEDENRED)
                {
                    record.SmartCardEDENRED.ReadF0012();
                    if (record.SmartCardEDENRED.F0012_OK)
                    {
                        record.DecodedData = string.Format("{0}|{1}", record.SmartCardEDENRED.F0012_Matricola,
                                                                      record.SmartCardEDENRED.F0012_Nominativo);
                        record.IdTicket = record.SmartCardEDENRED.F0012_Matricola.Trim();
                        record.Name = record.SmartCardEDENRED.F0012_Nominativo;
                        result = true;
                    }
                }
            }
            else if (this.Codify == Codify.VALNOTIA)
			{
                string plant, ticket, name;

                // Plant and ticket segments are each cut from their own decoded part, while the
                // name is taken whole and trimmed.
                result = BspReaders.DecodeValnotiaData(BspReaderID, rawData, out plant, out ticket, out name);
                if (result)
                {
                    record.DecodedData = string.Format("{0}|{1}|{2}", plant, ticket, name);

                    record.IdPlant = GetBadgeSegment(plant, format.IdPlantPosition, format.IdPlantLength);
                    record.IdTicket = GetBadgeSegment(ticket, format.IdTicketPosition, format.IdTicketLength);

                    record.Name = name.Trim();

                    plantOk = CheckPlant(record);
                }
			}
            else if (this.Codify == Codify.VALNOTIAEMB)
            {
                // A single decoded string holds both segments, cut at their configured positions.
                result = BspReaders.DecodeValnotiaUID(rawData, out decodedData);

                if (result)
                {
                    record.DecodedData = decodedData;

                    record.IdPlant = GetBadgeSegment(decodedData, format.IdPlantPosition, format.IdPlantLength);
                    record.IdTicket = GetBadgeSegment(decodedData, format.IdTicketPosition, format.IdTicketLength);

                    plantOk = CheckPlant(record);
                }
            }
            else
            {
			    // only the three previous ones are automatic. all the others need to be managed through a custom codify
                result = BspReaders.DecodeData(rawData, (int)this.Codify, out decodedData);

			    if (result)
			    {
                    record.DecodedData = decodedData;

                    record.IdPlant = GetBadgeSegment(decodedData, format.IdPlantPosition, format.IdPlantLength);
                    record.IdTicket = GetBadgeSegment(decodedData, format.IdTicketPosition, format.IdTicketLength);

                    plantOk = CheckPlant(record);
			    }
            }

		    // Checks run in this order: decoding, then plant, then ticket value; each throws an
		    // exception of a distinct type.
		    if (!result)
		    {
                throw new BadgeRecordException("Data decoding error from " + Codify.ToString(), BadgeRecordException.BadgeReaderExceptionType.WrongDecoding);
		    }

            if (!plantOk)
            {
                throw new BadgeRecordException("Wrong Plant", BadgeRecordException.BadgeReaderExceptionType.WrongPlantID);
            }

            // A ticket made only of zeros and spaces is rejected: "00 0" becomes "" and throws. A
            // ticket length of 0 gives an empty IdTicket, which is rejected the same way.
            if (record.IdTicket.Replace("0", "").Trim().Length == 0)
            {
                // also if is not configured 0 would be considered as an invalid value
                throw new BadgeRecordException("Wrong Badge", BadgeRecordException.BadgeReaderExceptionType.WrongBadgeValue);
            }

            // Only set once every check has passed.
            record.TransCodify = this.Codify;
		}

        /// <summary>
        /// Extracts a substring from an inputData based on starting position and length
        /// </summary>
        /// <param name="inputData"></param>
        /// <param name="position"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private string GetBadgeSegment(string inputData, int position, int length)
        {
            // Length 0 means the segment is not configured. For example, "ABCDEFGH" at position 2,
            // length 3 gives "CDE", while position 6, length 3 needs 9 characters and throws
            // WrongParameters.
            if (length == 0)
            {
                return string.Empty;
            }

            // integers are 0-based, while POS prints a 1-based value!
            if (inputData.Length < position + length)
            {
                throw new BadgeRecordException("Wrong parameters, data length < position + length", 
                                               BadgeRecordException.BadgeReaderExceptionType.WrongParameters);
            }

            return inputData.Substring(position, length);
        }

        /// <summary>
        /// readerVersus is cast directly to Direction. AlwaysIN and AlwaysOUT override it,
        /// InverseEveryOther swaps In and Out, and any other mode returns it unchanged.
        /// </summary>
        private ZTTransactions.Classes.Direction GetDirection(int readerVersus)
        {
            ZTTransactions.Classes.Direction retVal = (ZTTransactions.Classes.Direction)readerVersus;

            switch (format.DirectionalMode)
            {
                case DirectionalMode.AlwaysIN:
                    retVal = ZTTransactions.Classes.Direction.In;
                    break;
                case DirectionalMode.AlwaysOUT:
                    retVal = ZTTransactions.Classes.Direction.Out;
                    break;
                case DirectionalMode.InverseEveryOther:
                    if (retVal == ZTTransactions.Classes.Direction.Out)
                    {
                        retVal = ZTTransactions.Classes.Direction.In;
                    }
                    else if (retVal == ZTTransactions.Classes.Direction.In)
                    {
                        retVal = ZTTransactions.Classes.Direction.Out;
                    }
                    break;
            }

            return retVal;
        }

		#endregion

        #endregion
        #endregion

        #region Private methods

        /// <summary>
        /// Sets the corresponding properties in the correct enum format for the BspReader dll methods.
        /// </summary>
        private void SetBspPrivateProp()
        {
            // The internal reader maps to BADGE and the external one to DOOR; any other section
            // maps to UNDEFINED.
            switch (_reader)
            {
                case SectionDef.INTERNALREADER:
                    _bspReaderID = READER_ID.BADGE;
                    break;
                case SectionDef.EXTERNALREADER:
                    _bspReaderID = READER_ID.DOOR;
                    break;
                default:
                    _bspReaderID = READER_ID.UNDEFINED;
                    break;
            }

            // A technology not listed here leaves _bspReaderTech at the enum's default value.
            switch (_technology)
            {
                case Technology.Disabled:
                    _bspReaderTech = READER_TECHNOLOGY.NONE;
                    break;
                case Technology.Magnetic:
                    _bspReaderTech = READER_TECHNOLOGY.MAGNETIC;
                    break;
                case Technology.RFID433MHz:
                    _bspReaderTech = READER_TECHNOLOGY.RFID_433_MHZ;
                    break;
            }
        }
        #endregion
    }
}
