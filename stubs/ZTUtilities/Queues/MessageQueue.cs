// Stand-in for the maker's named point-to-point message queues between processes: each name is a
// folder under \Flash Disk\Queues holding one file per text message (oldest first), so another
// program (the external engine, a remote reader's server, or a shell) can write to the queue.
using System;
using System.IO;
using System.Linq;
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
        public const string QUEUES_DIR = "\\Flash Disk\\Queues";
        private const int POLL_PERIOD = 50;
        private static int counter;

        private string folder;
        private int maxMessages = int.MaxValue;
        private int maxLength = int.MaxValue;

        public string Name { get; private set; }
        public MessageQueueAccess Access { get; private set; }

        public MessageQueue(string name, MessageQueueAccess access)
        {
            Name = name;
            Access = access;
        }

        public void Create(int maxMessages, int maxMessageLength)
        {
            folder = Path.Combine(QUEUES_DIR, Name);
            Directory.CreateDirectory(folder);
            this.maxMessages = maxMessages;
            this.maxLength = maxMessageLength;
        }

        /// <summary>Messages waiting in the queue.</summary>
        public int CurrentMessages
        {
            get { return Messages().Length; }
        }

        public void Close()
        {
            folder = null;
        }

        /// <summary>Waits up to timeout milliseconds for a message; false when none came.</summary>
        public bool Read(int timeout, out string message)
        {
            message = null;
            if (folder == null || Access == MessageQueueAccess.Write)
                return false;
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            do
            {
                foreach (string file in Messages())
                {
                    string taken = file + "." + Guid.NewGuid().ToString("N");
                    try
                    {
                        File.Move(file, taken);
                    }
                    catch (IOException)
                    {
                        continue;
                    }
                    message = File.ReadAllText(taken).TrimEnd('\r', '\n');
                    File.Delete(taken);
                    return true;
                }
                Thread.Sleep(POLL_PERIOD);
            }
            while (DateTime.Now < end);
            return false;
        }

        /// <summary>Waits up to timeout milliseconds for room in the queue; false when it stayed full.</summary>
        public bool Write(int timeout, string message)
        {
            string target = folder;
            if (target == null || Access == MessageQueueAccess.Read || message == null || message.Length > maxLength)
                return false;
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            while (Messages().Length >= maxMessages)
            {
                if (DateTime.Now >= end)
                    return false;
                Thread.Sleep(POLL_PERIOD);
            }
            string name = string.Format("{0:D19}-{1:D10}", DateTime.UtcNow.Ticks, Interlocked.Increment(ref counter));
            string temp = Path.Combine(target, name + ".tmp");
            File.WriteAllText(temp, message);
            File.Move(temp, Path.Combine(target, name + ".msg"));
            return true;
        }

        private string[] Messages()
        {
            string target = folder;
            if (target == null || !Directory.Exists(target))
                return new string[0];
            return Directory.GetFiles(target, "*.msg").OrderBy(f => Path.GetFileName(f), StringComparer.Ordinal).ToArray();
        }
    }
}
