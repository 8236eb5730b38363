/*
 * Shows one Transaction as a 480x69 scrollable-list row: the time as hours and minutes, the
 * reason's description looked up by its code, and a left or right arrow for in or out direction.
 * The base list item raises OnLoadData to fill the row and OnClearData to blank it.
 * InitializeComponent, called from the constructor, builds the controls and hooks both handlers.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxmeTia.Interfaces.TandA.ClassDBWrappers;
using ZTGraphicLib;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTTransactions.Classes;

namespace IxmeTia.Applications.TandA.StampsReview {
	
	/// <summary>
	/// Description of TandAStampDetail.
	/// </summary>
	public class TandAStampDetail : ZTScrollableListItem {
		
		private IContainer components;
		private ZTGraphicLib.Controls.ZTControl imgStampVersus;
		private ZTGraphicLib.Controls.ZTControlText lblStampOra;
		private ZTGraphicLib.Controls.ZTControlText lblStampCausale;
		
		public TandAStampDetail() {
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		void TandAStampDetail_OnLoadData(ZTScrollableListItem sender, DataObjectEventArgs e) {
			// Any other data object is ignored, so the row keeps whatever it showed before.
			if(e.DataObject is Transaction) {
				Transaction transaction = e.DataObject as Transaction;

				// For example, a stamp at 14:05:33 displays as "14:05".
				this.lblStampOra.Text = string.Format("{0:HH:mm}",transaction.TimeStamp);
				this.lblStampCausale.Text = ReasonsDbWrapper.GetById(transaction.CodReason).DsReason;
				// Any direction other than in or out leaves the current image as it was.
				if(transaction.Direction == Direction.DirectionIn) this.imgStampVersus.Image = ZTStoredImage.Arrow_Left;
				if(transaction.Direction == Direction.DirectionOut) this.imgStampVersus.Image = ZTStoredImage.Arrow_Right;
			}
		}
		
		void TandAStampDetail_OnClearData(object sender, System.EventArgs e) {
			this.lblStampOra.Text = string.Empty;
			this.lblStampCausale.Text = string.Empty;
			// With Image_Null the 48x48 box shows only its white null color.
			this.imgStampVersus.Image = ZTStoredImage.Image_Null;
		}
		
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Metodo di inizializzazione
		/// </summary>
		private void InitializeComponent() {
			this.imgStampVersus = new ZTGraphicLib.Controls.ZTControl();
			this.lblStampOra = new ZTGraphicLib.Controls.ZTControlText();
			this.lblStampCausale = new ZTGraphicLib.Controls.ZTControlText();
			this.SuspendLayout();
			//
			// imgStampVersus
			//
			this.imgStampVersus.AutoSizeToImage = false;
			this.imgStampVersus.BorderThickness = new int[] {
				0,
				0,
				0,
				0};
			this.imgStampVersus.HexBackColor = "#FF-FF-FF";
			this.imgStampVersus.HexBorderColor = "#A0-A0-A0";
			this.imgStampVersus.HexDisabledColor = "#A9-A9-A9";
			this.imgStampVersus.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Image_Null;
			this.imgStampVersus.ImageFromPathFile = "";
			this.imgStampVersus.ImageNullColor = System.Drawing.Color.White;
			this.imgStampVersus.Location = new System.Drawing.Point(3, 3);
			this.imgStampVersus.Name = "imgStampVersus";
			this.imgStampVersus.Size = new System.Drawing.Size(48, 48);
			this.imgStampVersus.TabIndex = 3;
			this.imgStampVersus.Transparent = true;
			//
			// lblStampOra
			//
			this.lblStampOra.AutosizeHeightToText = false;
			this.lblStampOra.AutoSizeToImage = false;
			this.lblStampOra.AutosizeWidthToText = false;
			this.lblStampOra.BorderThickness = new int[] {
				0,
				0,
				0,
				0};
			this.lblStampOra.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.TextAndImage;
			this.lblStampOra.HexBackColor = "#C0-C0-C0";
			this.lblStampOra.HexBorderColor = "#A0-A0-A0";
			this.lblStampOra.HexDisabledColor = "#A9-A9-A9";
			this.lblStampOra.HexForeColor = "#54-54-54";
			this.lblStampOra.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Image_Null;
			this.lblStampOra.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
			this.lblStampOra.ImageFromPathFile = "";
			this.lblStampOra.ImageNullColor = System.Drawing.Color.White;
			this.lblStampOra.Location = new System.Drawing.Point(71, 3);
			this.lblStampOra.Multiline = false;
			this.lblStampOra.Name = "lblStampOra";
			this.lblStampOra.Size = new System.Drawing.Size(150, 63);
			this.lblStampOra.TabIndex = 2;
			this.lblStampOra.Text = "ztLabel1";
			this.lblStampOra.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
			this.lblStampOra.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontDimensionExtraSmall;
			this.lblStampOra.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Montserrat_Bold;
			this.lblStampOra.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
			this.lblStampOra.TextImageSeparator = 0;
			this.lblStampOra.Transparent = true;
			this.lblStampOra.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
			//
			// lblStampCausale
			//
			this.lblStampCausale.AutosizeHeightToText = false;
			this.lblStampCausale.AutoSizeToImage = false;
			this.lblStampCausale.AutosizeWidthToText = false;
			this.lblStampCausale.BorderThickness = new int[] {
				0,
				0,
				0,
				0};
			this.lblStampCausale.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.TextAndImage;
			this.lblStampCausale.HexBackColor = "#C0-C0-C0";
			this.lblStampCausale.HexBorderColor = "#A0-A0-A0";
			this.lblStampCausale.HexDisabledColor = "#A9-A9-A9";
			this.lblStampCausale.HexForeColor = "#54-54-54";
			this.lblStampCausale.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Image_Null;
			this.lblStampCausale.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
			this.lblStampCausale.ImageFromPathFile = "";
			this.lblStampCausale.ImageNullColor = System.Drawing.Color.White;
			this.lblStampCausale.Location = new System.Drawing.Point(227, 3);
			this.lblStampCausale.Multiline = false;
			this.lblStampCausale.Name = "lblStampCausale";
			this.lblStampCausale.Size = new System.Drawing.Size(150, 63);
			this.lblStampCausale.TabIndex = 4;
			this.lblStampCausale.Text = "ztLabel1";
			this.lblStampCausale.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
			this.lblStampCausale.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontDimensionExtraSmall;
			this.lblStampCausale.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Montserrat_Bold;
			this.lblStampCausale.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
			this.lblStampCausale.TextImageSeparator = 0;
			this.lblStampCausale.Transparent = true;
			this.lblStampCausale.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
			// 
			// TandAStampDetail
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.Controls.Add(this.lblStampCausale);
			this.Controls.Add(this.imgStampVersus);
			this.Controls.Add(this.lblStampOra);
			this.Name = "TandAStampDetail";
			this.Size = new System.Drawing.Size(480, 69);
			this.OnLoadData += new ZTGraphicLib.Controls.ZTScrollableListItem.LoadDataEventHandler(this.TandAStampDetail_OnLoadData);
			this.OnClearData += new System.EventHandler(this.TandAStampDetail_OnClearData);
			this.ResumeLayout(false);
		}
	}
}
