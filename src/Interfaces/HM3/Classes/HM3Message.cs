/*
 * Pairs a text message with a status: reserved, deleted, warning or error.
 */
namespace IxmeTia.Interfaces.HM3.Classes
{
    public class HM3Message
    {
        public enum Status
        {
            OK_RESERVED,
            OK_DELETED,
            WARNING,
            ERROR
        }
        public Status status { get; set; }

        public string message { get; set; }
    }
}
