/*
 * Lists dialog outcomes as timeout, positive or negative, numbered from 1, so the default value 0
 * matches no member.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace IxmeTia.HostApplication
{
    public enum ZTDialogResult
    {
        TimeoutOccoured = 1,
        PositiveResponse = 2,
        NegativeResponse = 3
    }   // ZTDialogResult
}
