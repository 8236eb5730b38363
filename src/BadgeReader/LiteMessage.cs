/*
 * Base for reader messages: each subclass fixes its MessageType once in the constructor, readable
 * through Type.
 */
using System;

namespace IxmeTia.BadgeReader
{
    public abstract class LiteMessage
    {
        public enum MessageType { BADGE = 0x00, TEXT = 0x01 }
        private MessageType type;
        public MessageType Type { get { return type; } }
        public LiteMessage(MessageType type)
        {
            this.type = type;
        }
    }
}
