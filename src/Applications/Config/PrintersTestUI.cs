#region FileInformation

/*
 * Definition file of PrintersTestUI
 * 
 * [SUCOP_001085] adddition of PrintersTestUI
 */

#endregion

#region NameSpaces

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommonUtilities;
using IxmeTia.HostApplication;
using IxmeTia.Prints;
using ZTConfiguration;
using ZTGraphicLib.Controls;

#endregion

namespace IxmeTia.Applications.Config
{
    /// <summary>
    /// Date: 31/08/2021
    /// Class: PrintersTestUI
    /// Description: User interface for PrintersTest Application.
    /// </summary>
    /// <remarks>
    /// Update: 31/08/2021 - [SUCOP_001085]
    /// Update: 05/10/2021 - [SUCOP_000551]
    /// </remarks>
    public class PrintersTestUI : ZTBaseWindow
    {
        #region Atttributes

        private IContainer components = null;

        private ZTControlText btnSerialPrinter;
        private ZTControlText btnPDFPrinter;
        private ZTControlText lblMessages;
        
        private int _accessLevel;

        #endregion

        #region DisposeMethod

        /// <summary>
        /// Disposing resources of used this object
        /// </summary>
        /// <param name="disposing">Disposing</param>
        /// <returns></returns>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Region Windows Generated Controls
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSerialPrinter = new ZTGraphicLib.Controls.ZTControlText();
            this.btnPDFPrinter = new ZTGraphicLib.Controls.ZTControlText();
            this.lblMessages = new ZTGraphicLib.Controls.ZTControlText();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();

            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);

            this.lblWindowTitle.HexForeColor = "#54-54-54";
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);

            this.btnSerialPrinter.AllowScrolling = false;
            this.btnSerialPrinter.AutosizeHeightToText = false;
            this.btnSerialPrinter.AutoSizeToImage = false;
            this.btnSerialPrinter.AutosizeWidthToText = false;
            this.btnSerialPrinter.BorderThickness = new int[] {
            0,
            0,
            0,
            0};
            this.btnSerialPrinter.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Vector;
            this.btnSerialPrinter.HexBackColor = "#D7-D7-D7";
            this.btnSerialPrinter.HexBorderColor = "#A0-A0-A0";
            this.btnSerialPrinter.HexDisabledColor = "#A9-A9-A9";
            this.btnSerialPrinter.HexForeColor = "#54-54-54";
            this.btnSerialPrinter.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.btnSerialPrinter.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.btnSerialPrinter.ImageFromPathFile = "";
            this.btnSerialPrinter.ImageNullColor = System.Drawing.Color.White;
            this.btnSerialPrinter.Location = new System.Drawing.Point(59, 288);
            this.btnSerialPrinter.Multiline = false;
            this.btnSerialPrinter.Name = "btnSerialPrinter";
            this.btnSerialPrinter.Size = new System.Drawing.Size(355, 52);
            this.btnSerialPrinter.TabIndex = 3;
            this.btnSerialPrinter.Text = "Serial printer";
            this.btnSerialPrinter.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.btnSerialPrinter.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Dim24x20;
            this.btnSerialPrinter.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.MonospaceFont;
            this.btnSerialPrinter.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.btnSerialPrinter.TextImageSeparator = 0;
            this.btnSerialPrinter.Transparent = false;
            this.btnSerialPrinter.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.EndEllipsis;
            this.btnSerialPrinter.Click += new System.EventHandler(this.btnSerialPrinter_Click);

            this.btnPDFPrinter.AllowScrolling = false;
            this.btnPDFPrinter.AutosizeHeightToText = false;
            this.btnPDFPrinter.AutoSizeToImage = false;
            this.btnPDFPrinter.AutosizeWidthToText = false;
            this.btnPDFPrinter.BorderThickness = new int[] {
            0,
            0,
            0,
            0};
            this.btnPDFPrinter.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Vector;
            this.btnPDFPrinter.HexBackColor = "#D7-D7-D7";
            this.btnPDFPrinter.HexBorderColor = "#A0-A0-A0";
            this.btnPDFPrinter.HexDisabledColor = "#A9-A9-A9";
            this.btnPDFPrinter.HexForeColor = "#54-54-54";
            this.btnPDFPrinter.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.btnPDFPrinter.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.btnPDFPrinter.ImageFromPathFile = "";
            this.btnPDFPrinter.ImageNullColor = System.Drawing.Color.White;
            this.btnPDFPrinter.Location = new System.Drawing.Point(59, 363);
            this.btnPDFPrinter.Multiline = false;
            this.btnPDFPrinter.Name = "btnPDFPrinter";
            this.btnPDFPrinter.Size = new System.Drawing.Size(355, 60);
            this.btnPDFPrinter.TabIndex = 4;
            this.btnPDFPrinter.Text = "PDF printer";
            this.btnPDFPrinter.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.btnPDFPrinter.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Dim24x20;
            this.btnPDFPrinter.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.MonospaceFont;
            this.btnPDFPrinter.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.btnPDFPrinter.TextImageSeparator = 0;
            this.btnPDFPrinter.Transparent = false;
            this.btnPDFPrinter.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.EndEllipsis;
            this.btnPDFPrinter.Click += new System.EventHandler(this.btnPDFPrinter_Click);

            this.lblMessages.AllowScrolling = false;
            this.lblMessages.AutosizeHeightToText = false;
            this.lblMessages.AutoSizeToImage = false;
            this.lblMessages.AutosizeWidthToText = false;
            this.lblMessages.BorderThickness = new int[] {
            0,
            0,
            0,
            0};
            this.lblMessages.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Vector;
            this.lblMessages.HexBackColor = "#C0-C0-C0";
            this.lblMessages.HexBorderColor = "#A0-A0-A0";
            this.lblMessages.HexDisabledColor = "#A9-A9-A9";
            this.lblMessages.HexForeColor = "#54-54-54";
            this.lblMessages.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblMessages.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblMessages.ImageFromPathFile = "";
            this.lblMessages.ImageNullColor = System.Drawing.Color.White;
            this.lblMessages.Location = new System.Drawing.Point(0, 505);
            this.lblMessages.Multiline = true;
            this.lblMessages.Name = "lblMessages";
            this.lblMessages.Size = new System.Drawing.Size(480, 119);
            this.lblMessages.TabIndex = 15;
            this.lblMessages.Text = "Messages";
            this.lblMessages.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblMessages.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Dim24x20;
            this.lblMessages.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.DisplayStandardSans;
            this.lblMessages.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblMessages.TextImageSeparator = 0;
            this.lblMessages.Transparent = true;
            this.lblMessages.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WordBreak;

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lblMessages);
            this.Controls.Add(this.btnSerialPrinter);
            this.Controls.Add(this.btnPDFPrinter);
            this.Name = "PrintersTestUI";
            this.Controls.SetChildIndex(this.btnPDFPrinter, 0);
            this.Controls.SetChildIndex(this.btnSerialPrinter, 0);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.lblMessages, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        #region Constructor
        //===========================================================================
        /// <summary>
        /// Constructor of PrintersTestUI class, automatically generated.
        /// </summary>
        public PrintersTestUI()
        {
            //This call is required by the WindowsForms designer.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor of PrintersTestUI class.
        /// </summary>
        /// <returns>void</returns>
        /// <remarks>
        /// Date: 31/08/2021 - [SUCOP_001085]
        /// </remarks>
        public PrintersTestUI(String language, int accessLevel) : base("Configuration", language)//Parent abstract class constructor call
        {
            this.InitializeComponent();

            this._accessLevel = accessLevel;
            this._needThreadsSuspended = true;

            this._timeout = Configuration.GetValueAsInt(SectionDef.Communication, ParamDef.TimeoutRequestsConflictsSeconds) * 1000;

            this.lblWindowTitle.Visible = true;

            this.lblMessages.Text = string.Empty;
        }
        //===========================================================================
        #endregion

        #region Methods
        /// <summary>
        /// Translate texts of this Application
        /// </summary>
        /// <returns>void</returns>
        /// <remarks>
        /// Date: 31/08/2021 - [SUCOP_001085]
        /// </remarks>
        public override void Translate()
        {
            base.Translate();

            this.lblWindowTitle.Text = this.GetApplicationStringLocalized("PrintersTest", "Printers test");

            this.btnSerialPrinter.Text = this.GetApplicationStringLocalized("btnSerialPrinter", "Serial printer test");
            this.btnPDFPrinter.Text = this.GetApplicationStringLocalized("btnPDFPrinter", "PDF printer test");
        }
        #endregion

        #region Events
        /// <summary>
        /// Handling Click event of the btnHeaderDx2 (Menu) button 
        /// </summary>
        /// <param name="sender">Object that invokes</param>
        /// <param name="e">Event Arguments</param>
        /// <returns>void</returns>
        /// <remarks>
        /// Date: 31/08/2021 - [SUCOP_001085]
        /// </remarks>
        void btnHeaderDx2_Click(Object sender, System.EventArgs e)
        {
            this.RequestNewWindow(typeof(MaintenanceMenuUI), String.Empty, new Object[] { this._accessLevel });
        }

        /// <summary>
        /// Handling Click event of the btnSerialPrinter button 
        /// </summary>
        /// <param name="sender">Object that invokes</param>
        /// <param name="e">Event Arguments</param>
        /// <returns>void</returns>
        /// <remarks>
        /// Date: 31/08/2021 - [SUCOP_001085]
        /// </remarks>
        void btnSerialPrinter_Click(Object sender, System.EventArgs e)
        {
            try
            {
                // The window is disabled so no further clicks can start a second test; the finally
                // block re-enables it on every exit, including the early returns and any exception
                // thrown by the print test.
                this.DisableWindow();

                if ((Port)Configuration.GetValueAsEnum(SectionDef.Core, ParamDef.SerialPrinter, typeof(Port)) == Port.None)
                {
                    this.lblMessages.Text = this.GetApplicationStringLocalized("serialPrinterNotConfigured", "Serial printer not configured. See <0> parameter").Replace("<0>", "Core.SerialPrinter");
                    return;
                }

                if (!File.Exists(Path.Combine(ConstantValues.Cvd.DIR_DEV_TEMPLATES, "SerialPrintTest.txt")))
                {
                    this.lblMessages.Text = this.GetApplicationStringLocalized("serialTestPageMissing", "Serial test page is missing!");
                    return;
                }

                TestPrint tp = new TestPrint();
                tp.LaunchPrintTest();

                this.lblMessages.Text = this.GetApplicationStringLocalized("serialPrinterTested", "Serial printer successfully tested!");
            }
            finally
            {
                this.ResumeWindow();
            }
        }

        /// <summary>
        /// Handling Click event of the btnPDFPrinter button 
        /// </summary>
        /// <param name="sender">Object that invokes</param>
        /// <param name="e">Event Arguments</param>
        /// <returns>void</returns>
        /// <remarks>
        /// Date: 31/08/2021 - [SUCOP_001085]
        /// </remarks>
        void btnPDFPrinter_Click(Object sender, System.EventArgs e)
        {
            try
            {
                this.DisableWindow();

                String filePDF = Path.Combine(ConstantValues.Cvd.DIR_DEV_TEMPLATES, "PDFPrintTest.pdf");

                if (!File.Exists(@"\Flash Disk\PdfPrint\PdfPrint.exe")) 
                {
                    this.lblMessages.Text = this.GetApplicationStringLocalized("pdfPrintExeMissing", "<0> file is missing! Install <1>").Replace("<0>", "pdfprint.exe").Replace("<1>", "PdfPrint-01.00.00.zip");
                    return;
                }

                if (!File.Exists(filePDF)) 
                {
                    this.lblMessages.Text = this.GetApplicationStringLocalized("pdfTestPage", "PDF test page is missing!");
                    return;
                }

                if (Configuration.GetValue(SectionDef.Core, ParamDef.PdfPrintIpAddress) == String.Empty) 
                {
                    this.lblMessages.Text = this.GetApplicationStringLocalized("pdfPrinterNotConfigured", "PDF printer is not configured. See <0> parameter").Replace("<0>", "Devices.PdfPrintIpAddress");
                    return;
                }

                bool bOk = PDFPrintWrapper.LaunchPrint(filePDF);

                this.lblMessages.Text = bOk ? this.GetApplicationStringLocalized("pdfPrinterTestOK", "PDF printer successfully tested!") : this.GetApplicationStringLocalized("pdfPrinterTestError", "Error testing PDF printer!");
            }
            finally
            {
                this.ResumeWindow();
            }
        }
        #endregion
    }
}
