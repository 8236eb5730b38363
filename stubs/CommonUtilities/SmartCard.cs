// Stand-in for the maker's meal-voucher smart card access: the card is a plain file
// (\Flash Disk\SmartCard\EDENRED.card) holding the card's files and records as text lines
// "F0011=...", "F0602.3=...", so what the program writes is read back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace CommonUtilities.SmartCard
{
    /// <summary>
    /// Data that travels to and from the voucher web service as text.
    /// </summary>
    public interface IEdenredWSSerializableData
    {
        void WSDeserialize(string dataDetail);

        string WSSerialize();
    }

    public enum APDU_RESULT
    {
        NO_ERROR = 0,
        CARD_NOT_PRESENT,
        FILE_NOT_FOUND,
        NO_FILE_SELECTED,
        WRONG_DATA,
        IO_ERROR,
    }

    /// <summary>
    /// Outcome of a card command: result, status word (e.g. "9000", "6A82") and message.
    /// </summary>
    public class APDUResponse
    {
        public APDU_RESULT Result { get; private set; }

        public string ErrCode { get; private set; }

        public string ErrMessage { get; private set; }

        public APDUResponse(APDU_RESULT result, string errCode, string errMessage)
        {
            Result = result;
            ErrCode = errCode ?? string.Empty;
            ErrMessage = errMessage ?? string.Empty;
        }

        public static APDUResponse Ok()
        {
            return new APDUResponse(APDU_RESULT.NO_ERROR, "9000", string.Empty);
        }

        /// <summary>
        /// Makes the caller treat this response as a success.
        /// </summary>
        public void ForceOK()
        {
            Result = APDU_RESULT.NO_ERROR;
        }

        public override string ToString()
        {
            return string.Format("{0} [{1}] {2}", Result, ErrCode, ErrMessage);
        }
    }

    public class APDUResponseException : Exception
    {
        public APDUResponse Response { get; private set; }

        public APDUResponseException(APDUResponse response)
            : base("Smart card error: " + response)
        {
            Response = response;
        }
    }

    /// <summary>
    /// A voucher book on the card (file 0x0602, one record each). Web-service item:
    /// "code,value,yyyyMMdd expiry,quantity"; feedback item: "code,result,progressive counter".
    /// </summary>
    public class Carnet : IEdenredWSSerializableData
    {
        public enum CardF0602WriteResult
        {
            CWR_NoError = 0,
            CWR_AlreadyExists = 1,
            CWR_NoMoreSpace = 2,
            CWR_OtherError = 3,
        }

        private const char FIELD_SEPARATOR = ',';
        private const char CARD_SEPARATOR = ';';

        public string Code { get; set; }

        public decimal Value { get; set; }

        public DateTime ExpirationDate { get; set; }

        public int AvailableQuantity { get; set; }

        public uint ProgressiveCounter { get; set; }

        public CardF0602WriteResult Result { get; set; }

        /// <summary>
        /// 1-based record of file 0x0602 holding this carnet; 0 when not on the card.
        /// </summary>
        public byte CardRecordNumber { get; set; }

        public Carnet()
        {
            Code = string.Empty;
        }

        public void WSDeserialize(string dataDetail)
        {
            string[] fields = dataDetail.Split(FIELD_SEPARATOR);
            if (fields.Length < 4)
            {
                throw new FormatException("Carnet: 4 fields expected in \"" + dataDetail + "\"");
            }
            Code = fields[0];
            Value = decimal.Parse(fields[1], CultureInfo.InvariantCulture);
            ExpirationDate = DateTime.ParseExact(fields[2], "yyyyMMdd", CultureInfo.InvariantCulture);
            AvailableQuantity = int.Parse(fields[3], CultureInfo.InvariantCulture);
        }

        public string WSSerialize()
        {
            return string.Format("{1}{0}{2}{0}{3:000000}", FIELD_SEPARATOR, Code, (int)Result, ProgressiveCounter);
        }

        /// <summary>
        /// The record written on the card: "code;value;yyyyMMdd;quantity;progressive counter".
        /// </summary>
        public byte[] CardSerialize()
        {
            return Encoding.ASCII.GetBytes(string.Format("{1}{0}{2}{0}{3:yyyyMMdd}{0}{4}{0}{5}",
                CARD_SEPARATOR, Code, Value.ToString(CultureInfo.InvariantCulture), ExpirationDate, AvailableQuantity, ProgressiveCounter));
        }

        public static Carnet CardDeserialize(string record, byte recordNumber)
        {
            string[] fields = record.Split(CARD_SEPARATOR);
            if (fields.Length < 5)
            {
                return null;
            }
            return new Carnet
            {
                Code = fields[0],
                Value = decimal.Parse(fields[1], CultureInfo.InvariantCulture),
                ExpirationDate = DateTime.ParseExact(fields[2], "yyyyMMdd", CultureInfo.InvariantCulture),
                AvailableQuantity = int.Parse(fields[3], CultureInfo.InvariantCulture),
                ProgressiveCounter = uint.Parse(fields[4], CultureInfo.InvariantCulture),
                CardRecordNumber = recordNumber,
            };
        }

        public string DataString()
        {
            return string.Format("{0} {1} {2:yyyy-MM-dd} x{3}", Code, Value.ToString("0.00", CultureInfo.InvariantCulture), ExpirationDate, AvailableQuantity);
        }

        public override bool Equals(object obj)
        {
            Carnet other = obj as Carnet;
            return other != null && other.Code == Code;
        }

        public override int GetHashCode()
        {
            return (Code ?? string.Empty).GetHashCode();
        }

        public override string ToString()
        {
            return DataString() + (CardRecordNumber > 0 ? " record " + CardRecordNumber : string.Empty);
        }
    }

    /// <summary>
    /// A payment on the card (file 0x0015 record "yyyyMMddHHmm;operator;address;service;payment").
    /// </summary>
    public class PaymentHistory
    {
        public DateTime PaymentDateTime { get; set; }

        public string OperatorName { get; set; }

        public string OperatorAddress { get; set; }

        public string ServiceType { get; set; }

        public string PaymentType { get; set; }

        public static PaymentHistory CardDeserialize(string record)
        {
            string[] fields = record.Split(';');
            if (fields.Length < 5)
            {
                return null;
            }
            return new PaymentHistory
            {
                PaymentDateTime = DateTime.ParseExact(fields[0], "yyyyMMddHHmm", CultureInfo.InvariantCulture),
                OperatorName = fields[1],
                OperatorAddress = fields[2],
                ServiceType = fields[3],
                PaymentType = fields[4],
            };
        }

        public override string ToString()
        {
            return string.Format("{0:yyyy-MM-dd HH:mm} {1} {2} {3} {4}", PaymentDateTime, OperatorName, OperatorAddress, ServiceType, PaymentType);
        }
    }

    /// <summary>
    /// The meal-voucher card. Its files, kept as text lines in the card file:
    /// VERSION; F0011 "cardType;circuit;number;blacklisted(0/1)"; F0012 "matricola;nominativo";
    /// F0013 counter(8) yyyyMMddHHmm(12) updater type(1) TID(9) version(6); F0601 fields at
    /// F0601Parameters_Coordinates; F0602.n carnet records; F0602.CAPACITY; F0015.n payments.
    /// </summary>
    public class SmartCard_EDENRED
    {
        public enum CardType
        {
            Standard = 0,
            Residuo = 1,
        }

        public const string CARD_FILE = "\\Flash Disk\\SmartCard\\EDENRED.card";

        /// <summary>
        /// Fields of file 0x0601: id -> { offset, length }.
        /// </summary>
        public static readonly Dictionary<string, ushort[]> F0601Parameters_Coordinates = new Dictionary<string, ushort[]>
        {
            { "DSV", new ushort[] { 0, 8 } },
            { "DEV", new ushort[] { 8, 8 } },
            { "DTR", new ushort[] { 16, 8 } },
            { "PRO", new ushort[] { 24, 6 } },
        };

        private const int F0601_LENGTH = 30;
        private const int F0013_LENGTH = 36;

        private readonly uint _serialPort;
        private string _selectedFile;

        public bool OkEDENRED { get; private set; }

        public bool IsRealCard { get; private set; }

        public string VersionString { get; private set; }

        public bool F0011_OK { get; private set; }
        public CardType F0011_CardType { get; private set; }
        public string F0011_CardCircuit { get; private set; }
        public string F0011_CardNumber { get; private set; }
        public bool F0011_BlackListed { get; private set; }

        public bool F0012_OK { get; private set; }
        public string F0012_Matricola { get; private set; }
        public string F0012_Nominativo { get; private set; }

        public bool F0013_OK { get; private set; }
        public uint F0013_ProgressiveCounter { get; private set; }
        public DateTime F0013_LastUpdate { get; private set; }
        public string F0013_UpdaterType { get; private set; }
        public string F0013_UpdaterTID { get; private set; }
        public string F0013_UpdaterSwVersion { get; private set; }

        public bool F0015_OK { get; private set; }
        public int F0015_LastRecordUsed { get; private set; }
        public List<PaymentHistory> F0015_Payments { get; private set; }

        public bool F0601_OK { get; private set; }
        public DateTime F0601_DateStartValidity { get; private set; }
        public DateTime F0601_DateEndValidity { get; private set; }
        public DateTime F0601_LastUpdate { get; private set; }
        public uint F0601_ProgressiveCounter { get; private set; }

        public bool F0602_OK { get; private set; }
        public byte F0602_Capacity { get; private set; }
        public byte F0602_LastRecordUsed { get; private set; }
        public List<Carnet> F0602_Carnet { get; private set; }
        public List<Carnet> F0602_RecyclableCarnet { get; private set; }

        /// <summary>
        /// Kept by the caller during an update: card changed, carnets loaded, update time.
        /// </summary>
        public bool fdc_CardChanged;
        public int fdc_CarnetCharged;
        public DateTime fdc_UpdateTimestamp;

        public SmartCard_EDENRED(uint serialPort)
        {
            _serialPort = serialPort;
            VersionString = string.Empty;
            F0011_CardCircuit = F0011_CardNumber = string.Empty;
            F0012_Matricola = F0012_Nominativo = string.Empty;
            F0013_UpdaterType = F0013_UpdaterTID = F0013_UpdaterSwVersion = string.Empty;
            F0015_Payments = new List<PaymentHistory>();
            F0602_Carnet = new List<Carnet>();
            F0602_RecyclableCarnet = new List<Carnet>();
        }

        /// <summary>
        /// Recognises the card: it must be present (card file) and hold file 0x0011.
        /// </summary>
        public APDUResponse CheckEDENRED()
        {
            Dictionary<string, string> card = LoadCard();
            if (card == null)
            {
                OkEDENRED = IsRealCard = false;
                return new APDUResponse(APDU_RESULT.CARD_NOT_PRESENT, "6A80", "no card on reader");
            }
            IsRealCard = true;
            string version;
            VersionString = card.TryGetValue("VERSION", out version) ? version : string.Empty;
            OkEDENRED = card.ContainsKey("F0011");
            return OkEDENRED ? APDUResponse.Ok() : new APDUResponse(APDU_RESULT.FILE_NOT_FOUND, "6A82", "file 0x0011 not found");
        }

        public APDUResponse ReadF0011()
        {
            string content;
            APDUResponse response = ReadFile("F0011", out content);
            string[] fields = content == null ? new string[0] : content.Split(';');
            F0011_OK = response.Result == APDU_RESULT.NO_ERROR && fields.Length >= 4;
            if (F0011_OK)
            {
                CardType type;
                F0011_CardType = Enum.TryParse(fields[0], true, out type) ? type : CardType.Standard;
                F0011_CardCircuit = fields[1];
                F0011_CardNumber = fields[2];
                F0011_BlackListed = fields[3] == "1";
            }
            return response;
        }

        public APDUResponse ReadF0012()
        {
            string content;
            APDUResponse response = ReadFile("F0012", out content);
            string[] fields = content == null ? new string[0] : content.Split(';');
            F0012_OK = response.Result == APDU_RESULT.NO_ERROR && fields.Length >= 2;
            if (F0012_OK)
            {
                F0012_Matricola = fields[0];
                F0012_Nominativo = fields[1];
            }
            return response;
        }

        public APDUResponse ReadF0013()
        {
            string content;
            APDUResponse response = ReadFile("F0013", out content);
            F0013_OK = false;
            if (response.Result == APDU_RESULT.NO_ERROR)
            {
                content = content.PadRight(F0013_LENGTH, '0');
                uint counter;
                F0013_OK = uint.TryParse(content.Substring(0, 8), out counter);
                F0013_ProgressiveCounter = counter;
                F0013_LastUpdate = ParseDate(content.Substring(8, 12), "yyyyMMddHHmm");
                F0013_UpdaterType = content.Substring(20, 1);
                F0013_UpdaterTID = content.Substring(21, 9);
                F0013_UpdaterSwVersion = content.Substring(30, 6);
            }
            return response;
        }

        public APDUResponse ReadF0015()
        {
            Dictionary<string, string> card = LoadCard();
            F0015_Payments = new List<PaymentHistory>();
            F0015_OK = false;
            if (card == null)
            {
                return new APDUResponse(APDU_RESULT.CARD_NOT_PRESENT, "6A80", "no card on reader");
            }
            List<KeyValuePair<int, string>> records = GetRecords(card, "F0015");
            if (records.Count == 0)
            {
                return new APDUResponse(APDU_RESULT.FILE_NOT_FOUND, "6A82", "file 0x0015 not found");
            }
            foreach (KeyValuePair<int, string> record in records)
            {
                PaymentHistory payment = PaymentHistory.CardDeserialize(record.Value);
                if (payment != null)
                {
                    F0015_Payments.Add(payment);
                }
            }
            F0015_LastRecordUsed = records.Max(r => r.Key);
            F0015_OK = true;
            return APDUResponse.Ok();
        }

        public APDUResponse ReadF0601()
        {
            string content;
            APDUResponse response = ReadFile("F0601", out content);
            F0601_OK = false;
            if (response.Result == APDU_RESULT.NO_ERROR)
            {
                content = content.PadRight(F0601_LENGTH, '0');
                F0601_DateStartValidity = ParseDate(Field(content, "DSV"), "yyyyMMdd");
                F0601_DateEndValidity = ParseDate(Field(content, "DEV"), "yyyyMMdd");
                F0601_LastUpdate = ParseDate(Field(content, "DTR"), "yyyyMMdd");
                uint counter;
                F0601_OK = uint.TryParse(Field(content, "PRO"), out counter);
                F0601_ProgressiveCounter = counter;
            }
            return response;
        }

        public APDUResponse ReadF0602()
        {
            Dictionary<string, string> card = LoadCard();
            F0602_Carnet = new List<Carnet>();
            F0602_RecyclableCarnet = new List<Carnet>();
            F0602_OK = false;
            if (card == null)
            {
                return new APDUResponse(APDU_RESULT.CARD_NOT_PRESENT, "6A80", "no card on reader");
            }
            string capacity;
            byte value;
            F0602_Capacity = card.TryGetValue("F0602.CAPACITY", out capacity) && byte.TryParse(capacity, out value) ? value : (byte)25;
            F0602_LastRecordUsed = 0;
            foreach (KeyValuePair<int, string> record in GetRecords(card, "F0602"))
            {
                if (record.Key < 1 || record.Key > byte.MaxValue)
                {
                    continue;
                }
                Carnet carnet = Carnet.CardDeserialize(record.Value, (byte)record.Key);
                if (carnet == null)
                {
                    continue;
                }
                F0602_LastRecordUsed = Math.Max(F0602_LastRecordUsed, (byte)record.Key);
                if (carnet.AvailableQuantity <= 0 || carnet.ExpirationDate < DateTime.Today)
                {
                    F0602_RecyclableCarnet.Add(carnet);
                }
                else
                {
                    F0602_Carnet.Add(carnet);
                }
            }
            F0602_OK = true;
            return APDUResponse.Ok();
        }

        public APDUResponse OpenF0013()
        {
            return Select("F0013");
        }

        public APDUResponse OpenF0601()
        {
            return Select("F0601");
        }

        public APDUResponse OpenF0602()
        {
            return Select("F0602");
        }

        /// <summary>
        /// Writes bytes (ASCII) into the selected file at an offset.
        /// </summary>
        public APDUResponse UpdateFile(ushort offset, byte[] content)
        {
            if (_selectedFile == null)
            {
                return new APDUResponse(APDU_RESULT.NO_FILE_SELECTED, "6986", "no file selected");
            }
            Dictionary<string, string> card = LoadCard();
            if (card == null)
            {
                return new APDUResponse(APDU_RESULT.CARD_NOT_PRESENT, "6A80", "no card on reader");
            }
            string current;
            card.TryGetValue(_selectedFile, out current);
            current = (current ?? string.Empty).PadRight(offset, '0');
            string text = Encoding.ASCII.GetString(content);
            string updated = current.Substring(0, offset) + text
                + (current.Length > offset + text.Length ? current.Substring(offset + text.Length) : string.Empty);
            card[_selectedFile] = updated;
            return SaveCard(card);
        }

        /// <summary>
        /// Writes a record (0-based index) of the selected file.
        /// </summary>
        public APDUResponse UpdateRecord(ushort index, byte[] content)
        {
            if (_selectedFile == null)
            {
                return new APDUResponse(APDU_RESULT.NO_FILE_SELECTED, "6986", "no file selected");
            }
            Dictionary<string, string> card = LoadCard();
            if (card == null)
            {
                return new APDUResponse(APDU_RESULT.CARD_NOT_PRESENT, "6A80", "no card on reader");
            }
            card[_selectedFile + "." + (index + 1)] = Encoding.ASCII.GetString(content);
            return SaveCard(card);
        }

        private APDUResponse Select(string file)
        {
            Dictionary<string, string> card = LoadCard();
            if (card == null)
            {
                return new APDUResponse(APDU_RESULT.CARD_NOT_PRESENT, "6A80", "no card on reader");
            }
            _selectedFile = file;
            return APDUResponse.Ok();
        }

        private APDUResponse ReadFile(string file, out string content)
        {
            content = null;
            Dictionary<string, string> card = LoadCard();
            if (card == null)
            {
                return new APDUResponse(APDU_RESULT.CARD_NOT_PRESENT, "6A80", "no card on reader");
            }
            if (!card.TryGetValue(file, out content))
            {
                return new APDUResponse(APDU_RESULT.FILE_NOT_FOUND, "6A82", "file 0x" + file.Substring(1) + " not found");
            }
            return APDUResponse.Ok();
        }

        private static string Field(string content, string id)
        {
            ushort[] coordinates = F0601Parameters_Coordinates[id];
            return content.Substring(coordinates[0], coordinates[1]);
        }

        private static DateTime ParseDate(string text, string format)
        {
            DateTime value;
            return DateTime.TryParseExact(text, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out value) ? value : DateTime.MinValue;
        }

        private static List<KeyValuePair<int, string>> GetRecords(Dictionary<string, string> card, string file)
        {
            List<KeyValuePair<int, string>> records = new List<KeyValuePair<int, string>>();
            foreach (KeyValuePair<string, string> entry in card)
            {
                int number;
                if (entry.Key.StartsWith(file + ".") && int.TryParse(entry.Key.Substring(file.Length + 1), out number))
                {
                    records.Add(new KeyValuePair<int, string>(number, entry.Value));
                }
            }
            return records.OrderBy(r => r.Key).ToList();
        }

        private static Dictionary<string, string> LoadCard()
        {
            if (!File.Exists(CARD_FILE))
            {
                return null;
            }
            Dictionary<string, string> card = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string line in File.ReadAllLines(CARD_FILE))
            {
                int eq = line.IndexOf('=');
                if (eq > 0 && !line.StartsWith("#"))
                {
                    card[line.Substring(0, eq).Trim()] = line.Substring(eq + 1);
                }
            }
            return card;
        }

        private static APDUResponse SaveCard(Dictionary<string, string> card)
        {
            try
            {
                File.WriteAllLines(CARD_FILE, card.OrderBy(e => e.Key, StringComparer.OrdinalIgnoreCase).Select(e => e.Key + "=" + e.Value).ToArray());
                return APDUResponse.Ok();
            }
            catch (IOException ex)
            {
                return new APDUResponse(APDU_RESULT.IO_ERROR, "6581", ex.Message);
            }
        }
    }
}
