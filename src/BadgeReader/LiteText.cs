/*
 * Holds a text message of type TEXT with a code, a text and a timeout. Both Text and isEmpty trim
 * the stored text, so text made only of whitespace counts as empty.
 */
using System;

namespace IxmeTia.BadgeReader
{
    public class LiteText : LiteMessage
    {
        private int code;
        private string text;
        private int timeout;

        public bool isEmpty { get { return this.text.Trim().Equals(string.Empty); } }

        public string Text { get { return text.Trim(); } }
        public int Timeout { get { return timeout; } }

        public LiteText(int code, string text, int timeout)
            : base(LiteMessage.MessageType.TEXT)
        {
            this.code = code;
            this.text = text;
            this.timeout = timeout;
        }
    }
}
