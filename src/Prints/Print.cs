using System.IO;

using CommonUtilities;
using ZTConfiguration;
using ZTUtilities.Logging;

namespace IxmeTia.Prints
{
    /// <summary>
    /// Base of the ticket prints: loads a text template, lets the subclass fill its placeholders
    /// and sends the text to a serial printer.
    /// </summary>
    public abstract class Print
    {
        /// <summary>
        /// Template text; placeholders are replaced in place, so an instance prints one ticket.
        /// </summary>
        protected string template;

        /// <summary>
        /// A file name without a folder is looked up in the device templates folder. A missing
        /// file throws here.
        /// </summary>
        protected Print(string templateFile)
        {
            string path = Path.IsPathRooted(templateFile) ? templateFile : Path.Combine(CommonUtilities.ConstantValues.Cvd.DIR_DEV_TEMPLATES, templateFile);
            template = File.ReadAllText(path);
        }

        protected void ReplaceInTemplate(string placeholder, string value)
        {
            template = template.Replace(placeholder, value ?? string.Empty);
        }

        /// <summary>
        /// Prints on the configured serial printer.
        /// </summary>
        protected void ExecutePrint(int copies)
        {
            ExecutePrint((Port)Configuration.GetValueAsEnum(SectionDef.Core, ParamDef.SerialPrinter, typeof(Port)), copies);
        }

        protected void ExecutePrint(Port port, int copies)
        {
            if (port == Port.None)
            {
                LogWriter.WriteLogEntry("Print skipped: no serial printer port configured", LogLevel.WARNING);
                return;
            }

            for (int i = 0; i < copies; i++)
            {
                SerialPrinter.Print(port, template);
            }
        }
    }
}
