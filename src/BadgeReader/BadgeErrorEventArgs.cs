/*
 * Carries a failed badge read to ErrorReceived handlers: an error text, the BadgeRecord involved
 * and, optionally, the local or remote reader it came from. Each constructor sets at most one
 * reader reference and leaves the other null.
 */
using System;

namespace IxmeTia.BadgeReader
{
    public class BadgeErrorEventArgs : EventArgs
    {
        private String _message = String.Empty;
        /// <summary>
        /// The Empty default is always overwritten, since every constructor assigns the record
        /// argument.
        /// </summary>
        private BadgeRecord _record = BadgeRecord.Empty;

        public string ErrorMessage
        {
            get { return _message; }
        }

        public BadgeRecord Record
        {
            get { return _record; }
        }

        /// <summary>
        /// Reader-less form; both LocalReaderRef and RemoteReaderRef stay null.
        /// </summary>
        public BadgeErrorEventArgs(String message, BadgeRecord record)
        {
            _message = message;
            _record = record;
        }

        private ZTBadgeReader _localReader;
        public ZTBadgeReader LocalReaderRef
        {
            get { return _localReader; }
        }

        private RemoteReader _remoteReader;
        public RemoteReader RemoteReaderRef
        {
            get { return _remoteReader; }
        }

        public BadgeErrorEventArgs(ZTBadgeReader localReader, String message, BadgeRecord record)
        {
            _localReader = localReader;
            _message = message;
            _record = record;
        }

        public BadgeErrorEventArgs(RemoteReader remoteReader, String message, BadgeRecord record)
        {
            _remoteReader = remoteReader;
            _message = message;
            _record = record;
        }
    }
}
