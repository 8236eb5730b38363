/*
 * Prints a PDF by running the external PdfPrint.exe on the device, then copies that program's
 * error and output logs into the log folder. LaunchPrint returns false without launching if either
 * the program or the file to print is missing. Otherwise it returns the external run's result,
 * once the log copies are done.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ZTConfiguration;
using ZTUtilities.Logging;

namespace IxmeTia.Prints
{
    public class PDFPrintWrapper
    {
        private const string PDFPRINT_MODULE_PATH = @"\Flash Disk\PdfPrint\PdfPrint.exe";

        public static bool LaunchPrint(string filename)
        {
            bool toReturn = true;

            //Check if PDFPrint module is deployed in the user terminal
            if (!File.Exists(PDFPRINT_MODULE_PATH))
                return false;

            //Check if file to be printed is deployed in user terminal
            if (!File.Exists(filename))
                return false;

            //Gets the printer settings
            string printerIP = Configuration.GetValue(SectionDef.Totems, ParamDef.PrinterIP);
            // The configured timeout is in seconds and is converted to milliseconds, so 30 becomes
            // 30000.
            int pdfPrintTimeout = Configuration.GetValueAsInt(SectionDef.Totems, ParamDef.PDFPrintTimeout) * 1000;
            string printerDriver = Configuration.GetValue(SectionDef.Totems, ParamDef.PrinterDriver);

            //Launch the PDFPrint.exe
            LogWriter.WriteLogEntry("starting pdf print (ip = " + printerIP + ", driver = " + printerDriver + ", timeout = "+ pdfPrintTimeout +")", LogLevel.Debug);
            // The program path and file name are quoted so spaces survive; the driver and the IP
            // follow unquoted as the second and third arguments.
            toReturn = AppsLoader.RunExternalApplication(string.Format("\"{0}\"", PDFPRINT_MODULE_PATH), string.Format("\"{0}\" {1} {2}", filename, printerDriver, printerIP), true, pdfPrintTimeout, false);
            LogWriter.WriteLogEntry("pdf print process terminated (success = " + toReturn + ")", LogLevel.Debug);

            //copying logs to external folder
            const string LOGS_FOLDER = @"\Flash Disk\Logs";
            const string ERR_SUFFIX = ".PdfPrint.err";
            const string OUT_SUFFIX = ".PdfPrint.out";

            string mainLogFileName = Configuration.GetValue(SectionDef.Globals, ParamDef.LogFileName);
            // For a main log named app.log, this gives app.PdfPrint.err.log and
            // app.PdfPrint.out.log in \Flash Disk\Logs.
            string pdfErrorFileName = Path.GetFileNameWithoutExtension(mainLogFileName) + ERR_SUFFIX + Path.GetExtension(mainLogFileName);
            string pdfOutputFileName = Path.GetFileNameWithoutExtension(mainLogFileName) + OUT_SUFFIX + Path.GetExtension(mainLogFileName);

            // Both logs are copied after every run, whether or not printing succeeded.
            SaveLog(@"\Temp\pdfprint.err", Path.Combine(LOGS_FOLDER, pdfErrorFileName));
            SaveLog(@"\Temp\pdfprint.out", Path.Combine(LOGS_FOLDER, pdfOutputFileName));

            return toReturn;
        }

        /// <summary>
        /// A missing source file leaves the destination untouched. An empty source deletes any
        /// earlier copy at the destination. Otherwise the source overwrites the destination.
        /// </summary>
        private static void SaveLog(string source, string dest)
        {
            FileInfo logFileInfo = new FileInfo(source);

            if (!logFileInfo.Exists)
                return;

            if (logFileInfo.Length == 0L)
            {
                File.Delete(dest);
                return;
            }

            logFileInfo.CopyTo(dest, true);
        }
    }
}
