/*
 * Holds one badge read: the reader section it came from, the raw data, a timestamp and a
 * direction, plus the ticket id, plant and name used for logging. Each constructor sets these
 * fields for one source of reads. The timestamp comes from the clock except when the caller passes
 * one in. The record is then turned into text, pipe-separated by ToString or comma-separated by
 * ToExtAppStringMessage, which also reads the host name from configuration.
 */
using System;
using ZTTransactions.Classes;
using ZTConfiguration;
using CommonUtilities;
using CommonUtilities.SmartCard;
using ZTUtilities.Utility;

namespace IxmeTia.BadgeReader
{
    public class BadgeRecord
    {
        #region Constants & Variables

        private ZTConfiguration.SectionDef _reader;
        private string _rawData = string.Empty;
        private DateTime _dateTimeStamp = DateTime.MinValue;
        private Direction _direction = Direction.DESCONOCIDA;
        private Codify _codify;
        private string _decodedData = string.Empty;

        //For Log Insert
        private string _idPlant = string.Empty;
        private string _idTicket = string.Empty;
        private string _name = string.Empty;
        /// <summary>
        /// Public field behind SmartCardEDENRED; OkEDENRED is true only while it holds a card.
        /// </summary>
        public SmartCard_EDENRED _SmartCard = null;

        #region Statics
        public static BadgeRecord Empty = null;
        #endregion

        #endregion

        #region Constructor
        /// <summary>
        /// The ticket id doubles as the raw data, the reader is fixed to BADGE_READER_EXT, and the
        /// timestamp is taken from the clock at construction.
        /// </summary>
        public BadgeRecord(string idTicket, Direction dir)
        {
            _reader = SectionDef.BADGE_READER_EXT;
            _rawData = idTicket;
            _dateTimeStamp = DateTime.Now;
            _direction = dir;
            _idTicket = idTicket;
        }

        /// <summary>
        /// Unlike the other constructors, this one leaves IdTicket empty until it is set through
        /// its property, and Name falls back to that empty id meanwhile.
        /// </summary>
        public BadgeRecord(SectionDef reader, string rawData, Direction dir)
        {
            _reader = reader;
            _rawData = rawData;
            _dateTimeStamp = DateTime.Now;
            _direction = dir;
        }

        /// <summary>
        /// The ticket id doubles as the raw data, and the timestamp comes from the caller rather
        /// than the clock.
        /// </summary>
        public BadgeRecord(string idTicket, DateTime timeStamp, Direction dir)
        {
            _reader = SectionDef.BADGE_READER_KBPAD;
            _rawData = idTicket;
            _dateTimeStamp = timeStamp;
            _direction = dir;
            _idTicket = idTicket;
        }

        public BadgeRecord(LiteBadge message)
        {
            // Maps the message's reader id to its configuration section; a reader id not matched
            // here leaves _reader at its field default.
            switch (message.Reader)
            {
                case CommonUtilities.BSP.READER_ID.RES_DIGITAL_READER:
                    _reader = SectionDef.BADGE_READER_RES_DIGITAL;
                    break;
                case CommonUtilities.BSP.READER_ID.ITRES:
                    _reader = SectionDef.BADGE_READER_ITRES;
                    break;
                case CommonUtilities.BSP.READER_ID.LEAF:
                    _reader = SectionDef.BADGE_READER_LEAF;
                    break;
                case CommonUtilities.BSP.READER_ID.SMARTWATCH:
                    _reader = SectionDef.BADGE_READER_SMARTWATCH;
                    break;
                case CommonUtilities.BSP.READER_ID.QRREADER:
                    _reader = SectionDef.BADGE_READER_QR;
                    break;
            }

            _rawData = message.RawData;
            _dateTimeStamp = DateTime.Now;
            _direction = message.Direction;
            _idTicket = message.IdTicket;
        }
        #endregion

        #region Public Methods
        public override string ToString()
        {
            // Uses the raw name, not the Name fallback: plant P1, ticket 123 and no name give
            // P1|123||DESCONOCIDA.
            return string.Format("{0}|{1}|{2}|{3}", _idPlant, _idTicket, _name, _direction.ToString()); //IMPORTANTE!! separador "|"
        }

        public string ToExtAppStringMessage()
        {
            // Fields in order: ticket, direction as its integer value, configured host name, plant
            // and raw name.
            return string.Format("{0},{1},{2},{3},{4}", _idTicket, (int)_direction, Configuration.GetValue(SectionDef.SERVICE_PARAMETERS, ParamDef.HOSTNAME), _idPlant, _name);
        }

        public bool Equals(BadgeRecord other)
        {
            // Two records count as equal on ticket id alone, whatever their reader, time or
            // direction.
            return (this._idTicket == other.IdTicket);
        }
        #endregion

        #region Properties
        public SectionDef SourceReader { get { return _reader; } }
        public string IdPlant { get { return _idPlant; } set { _idPlant = value; } }
        public string IdTicket { get { return _idTicket; } set { _idTicket = value; } }
        /// <summary>
        /// An empty name falls back to the ticket id; RawName returns the stored value without that
        /// fallback.
        /// </summary>
        public string Name { get { return (_name == string.Empty ? IdTicket : _name); } set { _name = value; } }
        public string RawName { get { return _name; } }
        /// <summary>
        /// Recomputed on each read from the current ticket id and the length configured under
        /// RELOAD_DATA_ID_SHOPPER_LENGTH.
        /// </summary>
        public string FilledIdTicket { get { return ZTStringFiller.FillData(IdTicket, ZTConfiguration.Configuration.GetValueAsInt(SectionDef.SERVICE_PARAMETERS, ParamDef.RELOAD_DATA_ID_SHOPPER_LENGTH), false); } }
        public Direction Direction { get { return _direction; } set { _direction = value; } }
        public DateTime TimeStamp { get { return _dateTimeStamp; } }
        public Codify TransCodify { get { return _codify; } set { _codify = value; } }
        public string RawData { get { return _rawData; } }
        public string DecodedData { get { return _decodedData; } set { _decodedData = value; } }
        public bool OkEDENRED { get { return (_SmartCard != null); } }
        public SmartCard_EDENRED SmartCardEDENRED { get { return _SmartCard; } set { _SmartCard = value; } }
        #endregion
    }
}
