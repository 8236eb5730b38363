/*
 * Carries a decoded BadgeRecord to RecordReceived handlers, with the local ZTBadgeReader or
 * RemoteReader that produced it when known; a handler can test each reference for null to tell the
 * source apart.
 */
using System;

namespace IxmeTia.BadgeReader
{
    public class BadgeRecordEventArgs : EventArgs
    {
        private BadgeRecord _record = BadgeRecord.Empty;
        public BadgeRecord Record
        {
            get { return _record; }
        }

        /// <summary>
        /// Used for keyboard and embedded-engine reads, where neither reader reference is set.
        /// </summary>
        public BadgeRecordEventArgs(BadgeRecord record)
        {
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

        public BadgeRecordEventArgs(ZTBadgeReader localReader, BadgeRecord record)
        {
            _localReader = localReader;
            _record = record;
        }

        public BadgeRecordEventArgs(RemoteReader remoteReader, BadgeRecord record)
        {
            _remoteReader = remoteReader;
            _record = record;
        }
    }
}
