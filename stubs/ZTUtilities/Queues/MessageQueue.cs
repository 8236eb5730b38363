// Stand-in for the maker's named point-to-point message queues between processes: here each
// name is one in-process queue of text messages shared by every MessageQueue opened on it.
using System.Collections.Generic;
using System.Threading;

namespace ZTUtilities.Queues
{
    public enum MessageQueueAccess
    {
        Read,
        Write,
        Both,
    }

    public class MessageQueue
    {
        private class Channel
        {
            public readonly Queue<string> Messages = new Queue<string>();
            public int MaxMessages = int.MaxValue;
            public int MaxLength = int.MaxValue;
        }

        private static readonly Dictionary<string, Channel> channels = new Dictionary<string, Channel>();
        private Channel channel;

        public string Name { get; private set; }
        public MessageQueueAccess Access { get; private set; }

        public MessageQueue(string name, MessageQueueAccess access)
        {
            Name = name;
            Access = access;
        }

        public void Create(int maxMessages, int maxMessageLength)
        {
            lock (channels)
            {
                if (!channels.TryGetValue(Name, out channel))
                {
                    channel = new Channel();
                    channels[Name] = channel;
                }
                channel.MaxMessages = maxMessages;
                channel.MaxLength = maxMessageLength;
            }
        }

        /// <summary>Messages waiting in the queue.</summary>
        public int CurrentMessages
        {
            get
            {
                Channel c = channel;
                if (c == null)
                    return 0;
                lock (c)
                    return c.Messages.Count;
            }
        }

        public void Close()
        {
            channel = null;
        }

        /// <summary>Waits up to timeout milliseconds for a message; false when none came.</summary>
        public bool Read(int timeout, out string message)
        {
            message = null;
            Channel c = channel;
            if (c == null || Access == MessageQueueAccess.Write)
                return false;
            lock (c)
            {
                if (c.Messages.Count == 0)
                    Monitor.Wait(c, timeout);
                if (c.Messages.Count == 0)
                    return false;
                message = c.Messages.Dequeue();
                Monitor.PulseAll(c);
                return true;
            }
        }

        /// <summary>Waits up to timeout milliseconds for room in the queue; false when it stayed full.</summary>
        public bool Write(int timeout, string message)
        {
            Channel c = channel;
            if (c == null || Access == MessageQueueAccess.Read || message == null || message.Length > c.MaxLength)
                return false;
            lock (c)
            {
                if (c.Messages.Count >= c.MaxMessages)
                    Monitor.Wait(c, timeout);
                if (c.Messages.Count >= c.MaxMessages)
                    return false;
                c.Messages.Enqueue(message);
                Monitor.PulseAll(c);
                return true;
            }
        }
    }
}
