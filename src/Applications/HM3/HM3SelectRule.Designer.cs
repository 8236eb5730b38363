using CommonUtilities.Localization;
using System.Windows.Forms;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;

namespace IxmeTia.Applications.HM3 {
    partial class HM3SelectRule {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent() {
            this.rulesScrollableList = new ZTScrollableList();
            this.btnOtherCanteen = new ZTControlText();
            this.btnOtherDate = new ZTControlText();
            this.lblInfo = new ZTControlText();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.TextAlign = ZTControlText.ContentAlignment.MiddleRight;
            this.lblWindowTitle.TextDimension = FontDimension.dim24;
            this.lblWindowTitle.Visible = true;
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font( "Arial", 10F, System.Drawing.FontStyle.Regular );
            // 
            // rulesScrollableList
            // 
            this.rulesScrollableList.AllowScrolling = false;
            this.rulesScrollableList.BackgroundImage = ZTStoredImage.None;
            this.rulesScrollableList.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.rulesScrollableList.ColumnLabels = null;
            this.rulesScrollableList.DefaultGroupContentAlignment = ZTControlText.ContentAlignment.MiddleRight;
            this.rulesScrollableList.DefaultGroupDateFormat = DateTimeFormat.IT_DATE;
            this.rulesScrollableList.DefaultGroupFieldFormat = null;
            this.rulesScrollableList.DefaultGroupFontDimension = FontDimension.dim18;
            this.rulesScrollableList.DefaultGroupFontName = ZTControlText.FontName.SegoeUILight;
            this.rulesScrollableList.GroupByField = "";
            this.rulesScrollableList.HeaderFontDimension = FontDimension.dim12;
            this.rulesScrollableList.HeaderFontName = ZTControlText.FontName.SegoeUISemibold;
            this.rulesScrollableList.HeaderHexForeColor = null;
            this.rulesScrollableList.HexBackColor = "#C0-C0-C0";
            this.rulesScrollableList.HexBorderColor = "#A0-A0-A0";
            this.rulesScrollableList.Location = new System.Drawing.Point( 32, 196 );
            this.rulesScrollableList.Name = "rulesScrollableList";
            this.rulesScrollableList.ScrollMode = ZTScrollableList.ScrollType.Automatic;
            this.rulesScrollableList.ShowHeader = false;
            this.rulesScrollableList.Size = new System.Drawing.Size( 417, 408 );
            this.rulesScrollableList.TabIndex = 4;
            this.rulesScrollableList.Transparent = true;
            this.rulesScrollableList.ItemClicked += new ZTScrollableList.ItemClickEventHandler( this.rulesScrollableList_ItemClicked );
            // 
            // btnOtherCanteen
            // 
            this.btnOtherCanteen.AllowScrolling = false;
            this.btnOtherCanteen.AutosizeHeightToText = false;
            this.btnOtherCanteen.AutoSizeToImage = false;
            this.btnOtherCanteen.AutosizeWidthToText = false;
            this.btnOtherCanteen.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnOtherCanteen.DisplayStyle = ZTControlText.DisplayStyles.NoMemory;
            this.btnOtherCanteen.HexBackColor = "#D7-D7-D7";
            this.btnOtherCanteen.HexBorderColor = "#A0-A0-A0";
            this.btnOtherCanteen.HexDisabledColor = "#A9-A9-A9";
            this.btnOtherCanteen.HexForeColor = "#54-54-54";
            this.btnOtherCanteen.Image = ZTStoredImage.None;
            this.btnOtherCanteen.ImageAlign = ZTControlText.ContentAlignment.MiddleLeft;
            this.btnOtherCanteen.ImageFromPathFile = "";
            this.btnOtherCanteen.ImageNullColor = System.Drawing.Color.White;
            this.btnOtherCanteen.Location = new System.Drawing.Point( 244, 708 );
            this.btnOtherCanteen.Multiline = false;
            this.btnOtherCanteen.Name = "btnOtherCanteen";
            this.btnOtherCanteen.Size = new System.Drawing.Size( 205, 72 );
            this.btnOtherCanteen.TabIndex = 9;
            this.btnOtherCanteen.Text = "ztButton1";
            this.btnOtherCanteen.TextAlign = ZTControlText.ContentAlignment.MiddleCenter;
            this.btnOtherCanteen.TextDimension = FontDimension.dim18;
            this.btnOtherCanteen.TextFontName = ZTControlText.FontName.SegoeUILight;
            this.btnOtherCanteen.TextImageRelation = ZTControlText.TextImageRelations.ImageBeforeText;
            this.btnOtherCanteen.TextImageSeparator = 0;
            this.btnOtherCanteen.Transparent = false;
            this.btnOtherCanteen.WrapMode = ZTControlText.TextWrapMode.ellipseTrimming;
            this.btnOtherCanteen.Click += new System.EventHandler( this.btnOtherCanteen_Click );
            // 
            // btnOtherDate
            // 
            this.btnOtherDate.AllowScrolling = false;
            this.btnOtherDate.AutosizeHeightToText = false;
            this.btnOtherDate.AutoSizeToImage = false;
            this.btnOtherDate.AutosizeWidthToText = false;
            this.btnOtherDate.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnOtherDate.DisplayStyle = ZTControlText.DisplayStyles.NoMemory;
            this.btnOtherDate.HexBackColor = "#D7-D7-D7";
            this.btnOtherDate.HexBorderColor = "#A0-A0-A0";
            this.btnOtherDate.HexDisabledColor = "#A9-A9-A9";
            this.btnOtherDate.HexForeColor = "#54-54-54";
            this.btnOtherDate.Image = ZTStoredImage.None;
            this.btnOtherDate.ImageAlign = ZTControlText.ContentAlignment.MiddleLeft;
            this.btnOtherDate.ImageFromPathFile = "";
            this.btnOtherDate.ImageNullColor = System.Drawing.Color.White;
            this.btnOtherDate.Location = new System.Drawing.Point( 32, 708 );
            this.btnOtherDate.Multiline = false;
            this.btnOtherDate.Name = "btnOtherDate";
            this.btnOtherDate.Size = new System.Drawing.Size( 205, 72 );
            this.btnOtherDate.TabIndex = 8;
            this.btnOtherDate.Text = "ztButton1";
            this.btnOtherDate.TextAlign = ZTControlText.ContentAlignment.MiddleCenter;
            this.btnOtherDate.TextDimension = FontDimension.dim18;
            this.btnOtherDate.TextFontName = ZTControlText.FontName.SegoeUILight;
            this.btnOtherDate.TextImageRelation = ZTControlText.TextImageRelations.ImageBeforeText;
            this.btnOtherDate.TextImageSeparator = 0;
            this.btnOtherDate.Transparent = false;
            this.btnOtherDate.WrapMode = ZTControlText.TextWrapMode.ellipseTrimming;
            this.btnOtherDate.Click += new System.EventHandler( this.btnOtherDate_Click );
            // 
            // lblInfo
            // 
            this.lblInfo.AllowScrolling = false;
            this.lblInfo.AutosizeHeightToText = false;
            this.lblInfo.AutoSizeToImage = false;
            this.lblInfo.AutosizeWidthToText = false;
            this.lblInfo.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblInfo.DisplayStyle = ZTControlText.DisplayStyles.NoMemory;
            this.lblInfo.HexBackColor = "#C0-C0-C0";
            this.lblInfo.HexBorderColor = "#A0-A0-A0";
            this.lblInfo.HexDisabledColor = "#A9-A9-A9";
            this.lblInfo.HexForeColor = "#54-54-54";
            this.lblInfo.Image = ZTStoredImage.None;
            this.lblInfo.ImageAlign = ZTControlText.ContentAlignment.MiddleLeft;
            this.lblInfo.ImageFromPathFile = "";
            this.lblInfo.ImageNullColor = System.Drawing.Color.White;
            this.lblInfo.Location = new System.Drawing.Point( 32, 627 );
            this.lblInfo.Multiline = true;
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size( 205, 49 );
            this.lblInfo.TabIndex = 10;
            this.lblInfo.Text = "ztControlText1";
            this.lblInfo.TextAlign = ZTControlText.ContentAlignment.MiddleLeft;
            this.lblInfo.TextDimension = FontDimension.dim14;
            this.lblInfo.TextFontName = ZTControlText.FontName.SegoeUILight;
            this.lblInfo.TextImageRelation = ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblInfo.TextImageSeparator = 0;
            this.lblInfo.Transparent = true;
            this.lblInfo.WrapMode = ZTControlText.TextWrapMode.ellipseTrimming;
            // 
            // HM3SelectRule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add( this.lblInfo );
            this.Controls.Add( this.btnOtherCanteen );
            this.Controls.Add( this.btnOtherDate );
            this.Controls.Add( this.rulesScrollableList );
            this.Name = "HM3SelectRule";
            this.Controls.SetChildIndex( this.headerCtrl, 0 );
            this.Controls.SetChildIndex( this.lblWindowTitle, 0 );
            this.Controls.SetChildIndex( this.rulesScrollableList, 0 );
            this.Controls.SetChildIndex( this.btnOtherDate, 0 );
            this.Controls.SetChildIndex( this.btnOtherCanteen, 0 );
            this.Controls.SetChildIndex( this.lblInfo, 0 );
            this.headerCtrl.ResumeLayout( false );
            this.ResumeLayout( false );
        }

        #endregion

        private ZTScrollableList rulesScrollableList;
        private ZTControlText btnOtherCanteen;
        private ZTControlText btnOtherDate;
        private ZTControlText lblInfo;
    }
}
