/*
 * Declares value sets for badge reader messages and remote reader modes, and a plain struct
 * describing a badge layout as position and length pairs for a plant field and a ticket field,
 * with an expected plant value and a directional mode.
 */
namespace IxmeTia.BadgeReader
{
    //===========================================================================
    public enum ReadMessageType
    {
        /// <summary>
        /// Explicit values 0 to 2 fix each message type's number, so casts to or from int keep
        /// these values even if members are reordered.
        /// </summary>
        BADGE_READ = 0,
        KEEPALIVE_ACK = 1,
        UNKNOWN_READER = 2
    }   // ReadMessageType

    //===========================================================================
    public enum RemoteReaderMode
    {
        Asynchronous,
        Synchronous,
        Batch
    }   // RemoteReaderMode

    //===========================================================================
    public struct BadgeFormat
    {
        public int IdPlantPosition;
        public int IdPlantLength;
        public string IdPlantValue;
        public int IdTicketPosition;
        public int IdTicketLength;
        public ZTConfiguration.DirectionalMode DirectionalMode;
    }   // BadgeFormat    
}
