/*
 * Drives the terminal's real windows inside a plain Form and reads their private fields through
 * Terminal.Private. The Z-Gate test writes the master URL and enable flag into the shared
 * configuration. It walks the installer wizard to its Z-Gate page and presses the test button
 * twice, once for an answering address and once for a silent one, then restores both settings. The
 * step-row test loads an entity into a GTL row and counts dark pixels in the drawn text.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using IxmeTia.Applications.Config;
using IxmeTia.Applications.GTL;
using IxmeTia.HostApplication;
using IxmeTia.Interfaces.GTL.Classes;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using Xunit;

namespace IxmeTia.Tests
{
    /// <summary>What the terminal asks of other hosts and programs: the Z-Gate test; and a GTL step row as drawn.</summary>
    public class HostProgramsTests
    {
        private static void Click(Control control)
        {
            // Control.OnClick is protected, so it is reached by reflection; calling it raises
            // Click as a tap would, with no mouse or focus needed.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
            // Pumps pending window messages so that whatever the click handler queued has run
            // before the caller inspects the window.
            Application.DoEvents();
        }

        /// <summary>The wizard's Z-Gate page tests the configured address: connected when it answers HTTP, not when nothing listens.</summary>
        [Fact]
        public void ZGateTestButtonReportsWhetherTheConfiguredAddressAnswers()
        {
            PortalStandIn.Reset();
            // Port 0 lets the OS pick a free loopback port; stopping the listener at once leaves
            // an address where nothing accepts connections, which is the not-connected case.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string silent = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // Both settings are shared configuration, so they are saved here and written back in
            // the finally block, even when an assertion fails.
            string oldUrl = Configuration.GetValue(SectionDef.ZGATE_CONNECTION, ParamDef.ZG_MASTER_URL);
            bool oldEnabled = Configuration.GetValueAsBool(SectionDef.ZGATE_CONNECTION, ParamDef.ZG_ENABLED);
            Configuration.SetParameterValue(SectionDef.ZGATE_CONNECTION, ParamDef.ZG_ENABLED, "1", Configuration.EditSources.Application);
            try
            {
                foreach (string url in new[] { PortalStandIn.Url, silent })
                {
                    Configuration.SetParameterValue(SectionDef.ZGATE_CONNECTION, ParamDef.ZG_MASTER_URL, url, Configuration.EditSources.Application);
                    using (WindowHost host = new WindowHost())
                    using (Form form = new Form { Width = 500, Height = 800 })
                    {
                        form.Controls.Add(host.Container);
                        form.Show();
                        Assert.True(host.Manager.ShowWindow(typeof(WizardUI), string.Empty, new object[] { AccessLevels.Installer }));
                        Application.DoEvents();
                        ZTBaseWindow wizard = host.Current;
                        // Five right-arrow clicks move from panel 0 to panel 5, the Z-Gate page,
                        // as the next two assertions pin down.
                        for (int page = 0; page < 5; page++)
                            Click(Terminal.Private<Control>(wizard, "rightArrowImage"));
                        Assert.Equal(5, Terminal.Private<int>(wizard, "currentVisiblePanelIndex"));
                        Assert.Equal(url, Terminal.Private<Control>(wizard, "txtMasterUrlZGate").Text);
                        Control button = Terminal.Private<Control>(wizard, "btnConnectionTestZGate");
                        Assert.True(button.Enabled);
                        Click(button);
                        string result = Terminal.Private<Control>(wizard, "lblConnectionTestResultZGate").Text;
                        // Only the first line of the result label is compared.
                        Assert.Equal(url == silent ? "Z-Gate not connected" : "Z-Gate connected", result.Split('\n')[0]);
                    }
                }
            }
            finally
            {
                Configuration.SetParameterValue(SectionDef.ZGATE_CONNECTION, ParamDef.ZG_MASTER_URL, oldUrl, Configuration.EditSources.Application);
                Configuration.SetParameterValue(SectionDef.ZGATE_CONNECTION, ParamDef.ZG_ENABLED, oldEnabled ? "1" : "0", Configuration.EditSources.Application);
            }
        }

        /// <summary>A step row draws its entity's text beside its check mark (text before image).</summary>
        [Fact]
        public void StepRowDrawsItsText()
        {
            Terminal.Start();
            using (GTLTransactionStepItem row = new GTLTransactionStepItem { BackColor = Color.White })
            {
                row.LoadData(new GTLEntity("C1", "Order C1"));
                Control text = Terminal.Private<Control>(row, "gtlStepDetails1");
                Assert.True(text.Visible);
                using (Bitmap bitmap = new Bitmap(text.Width, text.Height))
                {
                    // With a white background, a pixel whose brightness is below 0.5 counts as
                    // ink.
                    text.DrawToBitmap(bitmap, new Rectangle(Point.Empty, text.Size));
                    int inked = 0;
                    // Only the left half is scanned because the text sits before the image, so
                    // dark pixels there come from the text rather than the check mark.
                    for (int x = 0; x < bitmap.Width / 2; x++)
                        for (int y = 0; y < bitmap.Height; y++)
                            if (bitmap.GetPixel(x, y).GetBrightness() < 0.5f)
                                inked++;
                    Assert.True(inked > 0, "no text drawn");
                }
            }
        }
    }
}
