/*
 * Carries one badge-read event as an immutable message tagged BADGE. The reader, direction,
 * undecoded input, decoded IdTicket and numeric result code are set once by the constructor and
 * exposed only through read-only properties.
 */
using CommonUtilities;
using System;
using ZTTransactions.Classes;

namespace IxmeTia.BadgeReader
{
    public class LiteBadge : LiteMessage
    {
        private CommonUtilities.BSP.READER_ID reader;
        public CommonUtilities.BSP.READER_ID Reader { get { return reader; } }
        private Direction direction;
        public Direction Direction { get { return direction; } }
        private String raw_data = null;
        public String RawData { get { return raw_data; } }
        private String ticket;
        public String IdTicket { get { return ticket; } }
        private int result;
        /// <summary>
        /// Any nonzero result code counts as a failed read; only 0 gives true.
        /// </summary>
        public bool Ok { get { return result == 0; } }
        public LiteBadge(CommonUtilities.BSP.READER_ID reader, Direction direction, String raw_data, String ticket, int result) : base(MessageType.BADGE)
        {
            this.reader = reader;
            this.direction = direction;
            this.raw_data = raw_data;
            this.ticket = ticket;
            this.result = result;
        }
        public override string ToString()
        {
            // Writes out every field, with the ticket labelled as Decoded and the result as its
            // raw number.
            return String.Format("Reader = {0}, Direction = {1}, RawData = {2}, Decoded = {3}, RESULT = {4}", reader.ToString(), direction.ToString(), raw_data, ticket, result.ToString());
        }
    }
}
