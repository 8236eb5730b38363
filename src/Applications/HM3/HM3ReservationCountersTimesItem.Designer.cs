using ZTGraphicLib.GraphicsObjects;

namespace IxmeTia.Applications.HM3
{
	partial class HM3ReservationCountersTimesItem
	{
		/// <summary> 
		/// Variable del diseñador necesaria.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private ZTGraphicLib.Controls.ZTControlText lblDate;
        private ZTGraphicLib.Controls.ZTControl itemImage;
        private ZTGraphicLib.Controls.ZTControlText lblTime;

		/// <summary> 
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		/// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Código generado por el Diseñador de componentes

		/// <summary> 
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblDate = new ZTGraphicLib.Controls.ZTControlText();
            this.itemImage = new ZTGraphicLib.Controls.ZTControl();
            this.lblTime = new ZTGraphicLib.Controls.ZTControlText();
            this.SuspendLayout();
            // 
            // lblDate
            // 
            this.lblDate.AllowScrolling = false;
            this.lblDate.AutosizeHeightToText = false;
            this.lblDate.AutoSizeToImage = false;
            this.lblDate.AutosizeWidthToText = false;
            this.lblDate.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblDate.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text_Image;
            this.lblDate.HexBackColor = "#C0-C0-C0";
            this.lblDate.HexBorderColor = "#A0-A0-A0";
            this.lblDate.HexDisabledColor = "#A9-A9-A9";
            this.lblDate.HexForeColor = "#54-54-54";
            this.lblDate.Image = ((ZTStoredImage)(ZTStoredImage.Fondo_Uniforme16_22));
            this.lblDate.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDate.ImageFromPathFile = "";
            this.lblDate.ImageNullColor = System.Drawing.Color.White;
            this.lblDate.Location = new System.Drawing.Point(73, 6);
            this.lblDate.Multiline = true;
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(299, 68);
            this.lblDate.TabIndex = 0;
            this.lblDate.Text = "Description";
            this.lblDate.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDate.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.textFontSize_Medium;
            this.lblDate.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ARIALBD;
            this.lblDate.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblDate.TextImageSeparator = 0;
            this.lblDate.Transparent = true;
            this.lblDate.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.TextWordWrap;
            // 
            // itemImage
            // 
            this.itemImage.AllowScrolling = false;
            this.itemImage.AutoSizeToImage = false;
            this.itemImage.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.itemImage.HexBackColor = "#C0-C0-C0";
            this.itemImage.HexBorderColor = "#A0-A0-A0";
            this.itemImage.HexDisabledColor = "#A9-A9-A9";
            this.itemImage.Image = ((ZTStoredImage)(ZTStoredImage.ico_bloque_Preguntas_CenterW64_31));
            this.itemImage.ImageFromPathFile = "";
            this.itemImage.ImageNullColor = System.Drawing.Color.White;
            this.itemImage.Location = new System.Drawing.Point(3, 7);
            this.itemImage.Name = "itemImage";
            this.itemImage.Size = new System.Drawing.Size(64, 64);
            this.itemImage.TabIndex = 6;
            this.itemImage.Transparent = true;
            this.itemImage.Visible = false;
            // 
            // lblTime
            // 
            this.lblTime.AllowScrolling = false;
            this.lblTime.AutosizeHeightToText = false;
            this.lblTime.AutoSizeToImage = false;
            this.lblTime.AutosizeWidthToText = false;
            this.lblTime.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblTime.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text_Image;
            this.lblTime.HexBackColor = "#C0-C0-C0";
            this.lblTime.HexBorderColor = "#A0-A0-A0";
            this.lblTime.HexDisabledColor = "#A9-A9-A9";
            this.lblTime.HexForeColor = "#54-54-54";
            this.lblTime.Image = ((ZTStoredImage)(ZTStoredImage.Fondo_Uniforme16_22));
            this.lblTime.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblTime.ImageFromPathFile = "";
            this.lblTime.ImageNullColor = System.Drawing.Color.White;
            this.lblTime.Location = new System.Drawing.Point(378, 6);
            this.lblTime.Multiline = true;
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(146, 68);
            this.lblTime.TabIndex = 7;
            this.lblTime.Text = "Description";
            this.lblTime.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblTime.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.textFontSize_Large;
            this.lblTime.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ARIALBD;
            this.lblTime.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblTime.TextImageSeparator = 0;
            this.lblTime.Transparent = true;
            this.lblTime.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.TextWordWrap;
            // 
            // HM3ReservationCountersTimesItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.itemImage);
            this.Controls.Add(this.lblDate);
            this.Name = "HM3ReservationCountersTimesItem";
            this.Size = new System.Drawing.Size(530, 77);
            this.OnClearData += new System.EventHandler(this.HM3ReservationCountersTimesItem_OnClearData);
            this.OnLoadData += new ZTGraphicLib.Controls.ZTScrollableListItem.LoadDataEventHandler(this.HM3ReservationCountersTimesItem_OnLoadData);
            this.ResumeLayout(false);

		}

		#endregion
	}
}
