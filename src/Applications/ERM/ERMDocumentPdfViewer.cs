/*
 * Downloads a selected ERM document with the logged user's login data and PIN, then shows it
 * through the inherited PDF viewer window. ProcessData runs the download and records on the shared
 * PIN object whether the PIN passed. With printing available it leaves the file to the View and
 * Print buttons; otherwise it opens the file at once and marks it read. ActionConcluded marks the
 * document read after a successful view or print.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using IxmeTia.HostApplication;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTTransactions.Classes;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Applications.ERM
{
	public class ERMDocumentPdfViewer : ZTPdfViewerUI
	{
		private IContainer components;

		private HRUser loggedUser;
		private HRAppData appData;

		private Interfaces.ERM.Classes.DocumentJson documents;
		private Interfaces.ERM.Classes.Document selectedDocument;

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
			headerCtrl.SuspendLayout();
			this.SuspendLayout();

			//
			// btnHeaderDx2
			//
			this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
			//
			// headerCtrl
			//
			this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);

			//
			// ERMDocumentPdfViewer
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Name = "ERMDocumentPdfViewer";
			this.headerCtrl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		public ERMDocumentPdfViewer()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Printing is always requested here, but the base turns it off unless its own file and
		/// configuration checks pass.
		/// </summary>
		public ERMDocumentPdfViewer(string language, HRUser loggedUser, HRAppData appData, Interfaces.ERM.Classes.Document selectedDocument, Interfaces.ERM.Classes.DocumentJson listOfDocuments) : base(language, true, selectedDocument.Title, selectedDocument.LocalFilePath)
		{
			InitializeComponent();

			btnHeaderSx.Visible = true;
			btnHeaderSx.Image = ZTStoredImage.FRECCIA_SX_N;
			btnHeaderSx.Click += new System.EventHandler(this.btnHeaderSx_Click);

			XmlName = "ZTPdfViewerUI";
			_applicationName = "ERM";

			lblWindowTitle.Text = GetApplicationStringLocalized("personalDocuments", "Personal documents");
			this.loggedUser = loggedUser;
			this.appData = appData;
			this.documents = listOfDocuments;
			this.selectedDocument = selectedDocument;
		}

		public override bool ProcessData()
		{
			StartWait(false);
			try
			{
				// A Status above OK is a failure, and the PIN flag is cleared first. Code 36 shows
				// the wrong-PIN message, code 35 also sets the PIN status to LOCKED, and any other
				// code shows the service's formatted message.
				ZTWBSResponse<Interfaces.ERM.Classes.Document> wbdDownload = selectedDocument.Download(loggedUser.LoginData, loggedUser.Pin.Value);
				if (wbdDownload.Status > StatusValues.OK)
				{
					loggedUser.Pin.Checked = false;
					bool action;
					if (wbdDownload.ErrorCode == 36)
						ShowMsgBoxError(GetApplicationStringLocalized("WrongPin", "Wrong PIN inserted !"), out action);
					else if (wbdDownload.ErrorCode == 35)
					{
						loggedUser.LoginData.PinStatus = PinStatus.LOCKED;
						ShowMsgBoxError(GetApplicationStringLocalized("pinTooManyAttempts", "Too many failed attempts. PIN locked.\nContact HRPORTAL administrator!"), out action);
					}
					else
						ShowMsgBoxErrorWBS(wbdDownload.FormattedErrorMessage, out action);

					return false;
				}

				loggedUser.Pin.Checked = true;
				this._filePath = selectedDocument.LocalFilePath;
			}
			finally
			{
				StopWait();
			}

			// With printing available, this returns true without opening the file. Otherwise it
			// opens the file, marks it read and returns false, and MarkAsRead runs whatever
			// OpenPDF returned.
			if (_printEnabled)
				return true;

			DisableWindow();

			OpenPDF();
			MarkAsRead();
			
			ResumeWindow();
			return false;
		}

		private void btnHeaderDx2_Click(object sender, System.EventArgs e)
		{
			RequestNewWindow(typeof(ERMDocumentsUI), _language, loggedUser, appData, documents);
		}

		private void btnHeaderSx_Click(object sender, System.EventArgs e)
		{
			// A non-null entry opens the main menu, in the user's language when a dictionary
			// exists for it and with an empty language otherwise. A null entry opens the TandA
			// main window.
			Enum subMenuId = Configuration.GetValueAsEnum(SectionDef.FILTER_INVISIBLE_SUB_MENU, ParamDef.SUB_MENU_TIME_ATTENDACE, typeof(SubMenuID));

			if (subMenuId != null)
			{
				if ((loggedUser != null) && (loggedUser.LoginData != null) && CommonUtilities.Localization.LanguageDictionary.AvailableDictionaries().Contains(loggedUser.LoginData.Language))
					RequestNewWindow(typeof(IxmeTia.Applications.Home.MainMenuUI), loggedUser.LoginData.Language, loggedUser, appData);
				else
					RequestNewWindow(typeof(IxmeTia.Applications.Home.MainMenuUI), string.Empty, loggedUser, appData);
			}
			else
				RequestNewWindow(typeof(Applications.TandA.TandAMainUI), string.Empty);
		}

		protected override void ActionConcluded(bool userClosed)
		{
			// userClosed is the result of OpenPDF or PrintPDF, so a failed file check or launch
			// leaves the document unmarked.
			if (userClosed)
				MarkAsRead();
		}

		private void MarkAsRead()
		{
			// Any Variant above zero skips the call. A failed call only shows an error and does
			// not stop the caller.
			if (appData.Variant > 0)
				return;

			ZTWBSResponse<object> wbdMark = selectedDocument.MarkAsRead(loggedUser.LoginData);
			if (wbdMark.Status > StatusValues.OK)
			{
				bool action;
				ShowMsgBoxError(wbdMark.FormattedErrorMessage, out action);
			}
		}

	}
}
