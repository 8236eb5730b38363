/*
 * Shows a file name with View and Print buttons and runs an external viewer or the print wrapper
 * on the file at _filePath. Each button disables the window and validates the file through
 * CheckFile: it must exist, have at least five bytes, and carry a PDF signature or the user's
 * consent. The button then runs the action, passes its result to the virtual ActionConcluded, and
 * re-enables the window in a finally block. Subclasses read _printEnabled, which the constructor
 * sets, and may replace _filePath before either action.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

using CommonUtilities.Localization;

using ZTConfiguration;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;

using ZTUtilities.Logging;

namespace IxmeTia.HostApplication
{
	public class ZTPdfViewerUI : ZTBaseWindow
	{
		private IContainer components;
		protected ZTControlText btnView;
		protected ZTControlText btnPrint;
		private ZTControlText lblMessage;

		private ZTControlText lblFileName;

		protected bool _printEnabled;
		protected string _filePath;

		public ZTPdfViewerUI()
		{
			InitializeComponent();
		}

		public ZTPdfViewerUI(string language, bool allowPrinting, string fileName, string filePath) : base("GLOBAL", language)
		{
			InitializeComponent();

			lblFileName.Text = fileName;
			// Printing needs all three conditions: the caller's permission, the PdfPrint
			// executable at that path, and a non-empty default PDF printer setting. The Print
			// button is hidden otherwise.
			this._printEnabled = allowPrinting && File.Exists("\\Flash Disk\\PdfPrint\\PdfPrint.exe") && Configuration.GetValue(SectionDef.LINUX, ParamDef.LINUX_PRINTER_RESIDENT_PDFDEFAULT) != string.Empty;
			btnPrint.Visible = this._printEnabled;
			this._filePath = filePath;
		}

		public override void Translate()
		{
			btnPrint.Text = GetApplicationStringLocalized("print", "Print");
			btnView.Text = GetApplicationStringLocalized("view", "View");
		}

		protected bool OpenPDF()
		{
			if (!CheckFile()) return false;

			// The configured delay is multiplied by 1000, so a setting of 5 passes 5000.
			return AppsLoader.RunExternalApplication(_filePath, string.Empty, true, Configuration.GetValueAsInt(SectionDef.LINUX, ParamDef.LINUX_PRINTER_RESIDENT_DELAY_TIME_OUT) * 1000, true);
		}

		protected bool PrintPDF()
		{
			if (!CheckFile()) return false;

			lblMessage.Text  = GetApplicationStringLocalized("printing", "Print in progress... (please wait)");
			// Pumps pending messages so the progress text paints before the blocking print call,
			// and again after the text is cleared.
			Application.DoEvents();

			bool success = Prints.PDFPrintWrapper.LaunchPrint(_filePath);

			lblMessage.Text = string.Empty;
			Application.DoEvents();

			return success;
		}

		/// <summary>
		/// A missing source leaves dest untouched, an empty source deletes dest, and any other
		/// source overwrites it.
		/// </summary>
		private void SaveLog(string source, string dest)
		{
			FileInfo sFile = new FileInfo(source);
			if (!sFile.Exists) return;

			if (sFile.Length == 0)
			{
				File.Delete(dest);
				return;
			}

			sFile.CopyTo(dest, true);
		}

		private bool IsPDFHeader(string fileName)
		{
			byte[] buffer = null;
			using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
			{
				BinaryReader reader = new BinaryReader(fs);
				long length = new System.IO.FileInfo(fileName).Length;

				buffer = reader.ReadBytes(5);
			}

			ASCIIEncoding encoding = new ASCIIEncoding();
			string header = encoding.GetString(buffer, 0, buffer.Length);
			// Accepts only when the five bytes read match the listed values and their ASCII text
			// starts with "%PDF-".
			return ((buffer[0] == 0x25) && (buffer[1] == 0x50) && (buffer[2] == 0x44) && (buffer[3] == 0x46) && (buffer[4] == 0x2D) && (header.StartsWith("%PDF-")));
		}

		private bool CheckFile()
		{
			bool action;
			FileInfo fileToRead = new FileInfo(_filePath);
			if (!fileToRead.Exists)
			{
				ShowMsgBoxError(GetApplicationStringLocalized("fileNotFound", "File not found !"), out action);
				return false;
			}

			// This length check must stay before IsPDFHeader, which indexes five bytes and would
			// fail on a shorter file.
			if (fileToRead.Length < 5)
			{
				ShowMsgBoxError(GetApplicationStringLocalized("notValidFile", "Not valid file"), out action);
				return false;
			}

			// A file without the PDF signature is not rejected outright: the user may confirm to
			// continue, and declining returns false.
			if (!IsPDFHeader(_filePath))
				if (!ShowMsgBoxQuestion(GetApplicationStringLocalized("notValidFile", "Not valid file"),
										GetApplicationStringLocalized("fileNotPDF", "The file does not appear to be in PDF format!\nDo you want to open/print it anyway?"),
										out action))
					return false;

			return true;

		}

		private void btnView_Click(object sender, EventArgs e)
		{
			// The finally block re-enables the window even if logging, launching or
			// ActionConcluded throws.
			DisableWindow();
			try
			{
				LogWriter.WriteLogEntry("Start PDF viewer for " + _filePath, LogLevel.DEBUG);

				bool userClosed = OpenPDF();

				ActionConcluded(userClosed);
			}
			finally
			{
				ResumeWindow();
			}
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
			DisableWindow();
			try
			{
				LogWriter.WriteLogEntry("Start PDF printing for " + _filePath, LogLevel.DEBUG);

				bool userClosed = PrintPDF();

				ActionConcluded(userClosed);
			}
			finally
			{
				ResumeWindow();
			}
		}

		protected virtual void ActionConcluded(bool userClosed) { }

		/// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// Required method for Designer support - do not modify the contents of this method with the code editor.
		private void InitializeComponent()
		{
			btnView = new ZTControlText();
			btnPrint = new ZTControlText();
			lblMessage = new ZTControlText();
			lblFileName = new ZTControlText();
			headerCtrl.SuspendLayout();
			SuspendLayout();

			//
			// lblWindowTitle
			//
			lblWindowTitle.HexForeColor = "#54-54-54";
			lblWindowTitle.TextAlign = ZTControlText.ContentAlignment.MiddleRight;
			lblWindowTitle.TextDimension = FontDimension.L3;
			lblWindowTitle.Visible = true;
			//
			// headerCtrl
			//
			headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);

			//
			// btnView
			//
			btnView.AllowScrolling = false;
			btnView.AutosizeHeightToText = false;
			btnView.AutoSizeToImage = false;
			btnView.AutosizeWidthToText = false;
			btnView.BorderThickness = new int[4];
			btnView.DisplayStyle = ZTControlText.DisplayStyles.Flat;
			btnView.HexBackColor = "#D7-D7-D7";
			btnView.HexBorderColor = "#A0-A0-A0";
			btnView.HexDisabledColor = "#A9-A9-A9";
			btnView.HexForeColor = "#54-54-54";
			btnView.Image = ZTStoredImage.ALTRI_PREFERITI_NORMAL;
			btnView.ImageAlign = ZTControlText.ContentAlignment.MiddleLeft;
			btnView.ImageFromPathFile = "";
			btnView.ImageNullColor = System.Drawing.Color.White;
			btnView.Location = new Point(59, 288);
			btnView.Multiline = false;
			btnView.Name = "btnView";
			btnView.Size = new Size(355, 52);
			btnView.TabIndex = 3;
			btnView.Text = "View";
			btnView.TextAlign = ZTControlText.ContentAlignment.MiddleCenter;
			btnView.TextDimension = FontDimension.Normal;
			btnView.TextFontName = ZTControlText.FontName.HrbcText;
			btnView.TextImageRelation = ZTControlText.TextImageRelations.ImageBeforeText;
			btnView.TextImageSeparator = 0;
			btnView.Transparent = false;
			btnView.WrapMode = ZTControlText.TextWrapMode.NoWrap;
			btnView.Click += new System.EventHandler(btnView_Click);

			//
			// btnPrint
			//
			btnPrint.AllowScrolling = false;
			btnPrint.AutosizeHeightToText = false;
			btnPrint.AutoSizeToImage = false;
			btnPrint.AutosizeWidthToText = false;
			btnPrint.BorderThickness = new int[4];
			btnPrint.DisplayStyle = ZTControlText.DisplayStyles.Flat;
			btnPrint.HexBackColor = "#D7-D7-D7";
			btnPrint.HexBorderColor = "#A0-A0-A0";
			btnPrint.HexDisabledColor = "#A9-A9-A9";
			btnPrint.HexForeColor = "#54-54-54";
			btnPrint.Image = ZTStoredImage.ALTRI_PREFERITI_NORMAL;
			btnPrint.ImageAlign = ZTControlText.ContentAlignment.MiddleLeft;
			btnPrint.ImageFromPathFile = "";
			btnPrint.ImageNullColor = System.Drawing.Color.White;
			btnPrint.Location = new Point(59, 363);
			btnPrint.Multiline = false;
			btnPrint.Name = "btnPrint";
			btnPrint.Size = new Size(355, 60);
			btnPrint.TabIndex = 4;
			btnPrint.Text = "Print";
			btnPrint.TextAlign = ZTControlText.ContentAlignment.MiddleCenter;
			btnPrint.TextDimension = FontDimension.Normal;
			btnPrint.TextFontName = ZTControlText.FontName.HrbcText;
			btnPrint.TextImageRelation = ZTControlText.TextImageRelations.ImageBeforeText;
			btnPrint.TextImageSeparator = 0;
			btnPrint.Transparent = false;
			btnPrint.WrapMode = ZTControlText.TextWrapMode.NoWrap;
			btnPrint.Click += new System.EventHandler(btnPrint_Click);

			//
			// lblMessage
			//
			lblMessage.AllowScrolling = false;
			lblMessage.AutosizeHeightToText = false;
			lblMessage.AutoSizeToImage = false;
			lblMessage.AutosizeWidthToText = false;
			lblMessage.BorderThickness = new int[4];
			lblMessage.DisplayStyle = ZTControlText.DisplayStyles.Flat;
			lblMessage.HexBackColor = "#C0-C0-C0";
			lblMessage.HexBorderColor = "#A0-A0-A0";
			lblMessage.HexDisabledColor = "#A9-A9-A9";
			lblMessage.HexForeColor = "#54-54-54";
			lblMessage.Image = ZTStoredImage.ALTRI_PREFERITI_NORMAL;
			lblMessage.ImageAlign = ZTControlText.ContentAlignment.MiddleLeft;
			lblMessage.ImageFromPathFile = "";
			lblMessage.ImageNullColor = System.Drawing.Color.White;
			lblMessage.Location = new Point(40, 509);
			lblMessage.Multiline = true;
			lblMessage.Name = "lblMessage";
			lblMessage.Size = new Size(397, 265);
			lblMessage.TabIndex = 5;
			lblMessage.Text = null;
			lblMessage.TextAlign = ZTControlText.ContentAlignment.MiddleCenter;
			lblMessage.TextDimension = FontDimension.Small;
			lblMessage.TextFontName = ZTControlText.FontName.HrbcText;
			lblMessage.TextImageRelation = ZTControlText.TextImageRelations.ImageBeforeText;
			lblMessage.TextImageSeparator = 0;
			lblMessage.Transparent = true;
			lblMessage.WrapMode = ZTControlText.TextWrapMode.NoWrap;

			//
			// lblFileName
			//
			lblFileName.AllowScrolling = false;
			lblFileName.AutosizeHeightToText = false;
			lblFileName.AutoSizeToImage = false;
			lblFileName.AutosizeWidthToText = false;
			lblFileName.BorderThickness = new int[4];
			lblFileName.DisplayStyle = ZTControlText.DisplayStyles.Flat;
			lblFileName.HexBackColor = "#C0-C0-C0";
			lblFileName.HexBorderColor = "#A0-A0-A0";
			lblFileName.HexDisabledColor = "#A9-A9-A9";
			lblFileName.HexForeColor = "#54-54-54";
			lblFileName.Image = ZTStoredImage.ALTRI_PREFERITI_NORMAL;
			lblFileName.ImageAlign = ZTControlText.ContentAlignment.MiddleLeft;
			lblFileName.ImageFromPathFile = "";
			lblFileName.ImageNullColor = System.Drawing.Color.White;
			lblFileName.Location = new Point(40, 163);
			lblFileName.Multiline = true;
			lblFileName.Name = "lblFileName";
			lblFileName.Size = new Size(397, 72);
			lblFileName.TabIndex = 6;
			lblFileName.Text = null;
			lblFileName.TextAlign = ZTControlText.ContentAlignment.TopLeft;
			lblFileName.TextDimension = FontDimension.Small;
			lblFileName.TextFontName = ZTControlText.FontName.HrbcText;
			lblFileName.TextImageRelation = ZTControlText.TextImageRelations.ImageBeforeText;
			lblFileName.TextImageSeparator = 0;
			lblFileName.Transparent = true;
			lblFileName.WrapMode = ZTControlText.TextWrapMode.Surrogate;

			//
			// ZTPdfViewerUI
			//
			AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			Controls.Add(lblFileName);
			Controls.Add(btnView);
			Controls.Add(btnPrint);
			Controls.Add(lblMessage);
			Name = "ZTPdfViewerUI";
			Controls.SetChildIndex(lblMessage, 0);
			Controls.SetChildIndex(btnPrint, 0);
			Controls.SetChildIndex(btnView, 0);
			Controls.SetChildIndex(headerCtrl, 0);
			Controls.SetChildIndex(lblWindowTitle, 0);
			Controls.SetChildIndex(lblFileName, 0);
			headerCtrl.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion
	}
}
