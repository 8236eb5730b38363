// Stand-in for the maker's serial ticket printer: there is no printer, so each ticket's text is
// appended to the file \Flash Disk\Printer\<port>.txt, one ticket after another.
using System;
using System.IO;
using ZTConfiguration;

namespace CommonUtilities
{
    public static class SerialPrinter
    {
        public const string PRINTER_DIR = "\\Flash Disk\\Printer";

        public static string GetOutputFile(Port port)
        {
            return Path.Combine(PRINTER_DIR, port + ".txt");
        }

        public static void Print(Port port, string text)
        {
            Directory.CreateDirectory(PRINTER_DIR);
            File.AppendAllText(GetOutputFile(port), text + Environment.NewLine);
            DeviceLog.Write("Ticket printed on " + port);
        }
    }
}
