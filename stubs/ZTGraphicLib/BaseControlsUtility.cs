// Stand-in for the maker's control placement helpers: centre controls on the screen, on another
// control, or a row of controls inside their parent.
using System.Drawing;
using System.Windows.Forms;

namespace ZTGraphicLib.Controls
{
    public static class BaseControlsUtility
    {
        public static void BringControlToScreenCenter(this Control control)
        {
            Size area = control.Parent != null ? control.Parent.ClientSize : Screen.PrimaryScreen.Bounds.Size;
            control.Location = new Point((area.Width - control.Width) / 2, (area.Height - control.Height) / 2);
        }

        public static void BringControlHorizontallyToScreenCenter(this Control control)
        {
            int width = control.Parent != null ? control.Parent.ClientSize.Width : Screen.PrimaryScreen.Bounds.Width;
            control.Left = (width - control.Width) / 2;
        }

        public static void BringControlHorizontallyToCenterOfOtherControl(this Control control, Control other)
        {
            if (other == null)
            {
                BringControlHorizontallyToScreenCenter(control);
                return;
            }
            Point otherCenter = other.PointToScreen(new Point(other.Width / 2, 0));
            Point origin = control.Parent != null ? control.Parent.PointToClient(otherCenter) : otherCenter;
            control.Left = origin.X - control.Width / 2;
        }

        /// <summary>Lays the controls out in one row, spaced by spacing, centred in container.</summary>
        public static void BringControlsSetHorizontallyToCenter(this Control container, int spacing, params Control[] controls)
        {
            int total = spacing * (controls.Length - 1);
            foreach (Control c in controls)
                total += c.Width;
            int left = (container.ClientSize.Width - total) / 2;
            foreach (Control c in controls)
            {
                c.Left = left;
                left += c.Width + spacing;
            }
        }
    }
}
