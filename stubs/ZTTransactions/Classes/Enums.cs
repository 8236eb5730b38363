// Stand-in for the maker's ZTTransactions enums: stamp direction, T&A registration mode, badge usage
// and the terminal's connection status towards the HR portal.
namespace ZTTransactions.Classes
{
    /// <summary>
    /// Direction of a stamp. The program spells each value several ways; every spelling is an alias.
    /// </summary>
    public enum Direction
    {
        Unknown = 0,
        DIRECTION_NONE = Unknown,
        DESCONOCIDA = Unknown,
        UNKNOWN = Unknown,

        In = 1,
        DIRECTION_TIME_ENTERING = In,
        IN = In,
        DirectionIn = In,
        Entry = In,
        START = In,

        Out = 2,
        DIRECTION_TIME_EXITING = Out,
        OUT = Out,
        DirectionOut = Out,
    }

    /// <summary>
    /// What a module requires the badge to be enabled for; Any needs only a valid badge.
    /// </summary>
    public enum BadgeUsage
    {
        Any = 0,
        Presenze = 1,
        Mensa = 2,
        Produzione = 3,
        Accessi = 4,
    }

    /// <summary>
    /// State of the link to the HR portal.
    /// </summary>
    public enum ConnectionStatus
    {
        unknown = 0,

        online = 1,
        ONLINE_ZTOTEM_COMMUNICATION_ESTABLISHED = online,

        offline = 2,

        faulty = 3,

        ANOMALY_ZTOTEM_COMMUNICATION_EMERGENCY = 4,

        ANOMALY_ZTOTEM_COMMUNICATION_MAINTENANCE = 5,
    }

    /// <summary>
    /// Last known connection status, kept up to date by the transactions manager.
    /// </summary>
    public static class ZTotemConnectionStatus
    {
        private static volatile ConnectionStatus status = ConnectionStatus.unknown;

        public static ConnectionStatus Status
        {
            get { return status; }
            set { status = value; }
        }
    }
}
