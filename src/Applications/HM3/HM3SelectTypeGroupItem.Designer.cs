using ZTGraphicLib.GraphicsObjects;
namespace IxmeTia.Applications.HM3
{
	partial class HM3SelectTypeGroupItem
	{
		/// <summary> 
		/// Variable del diseñador necesaria.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private ZTGraphicLib.Controls.ZTControlText lblGroupItem;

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
            this.lblGroupItem = new ZTGraphicLib.Controls.ZTControlText();
            this.SuspendLayout();
            // 
            // lblGroupItem
            // 
            this.lblGroupItem.AllowScrolling = false;
            this.lblGroupItem.AutosizeHeightToText = false;
            this.lblGroupItem.AutoSizeToImage = false;
            this.lblGroupItem.AutosizeWidthToText = false;
            this.lblGroupItem.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblGroupItem.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text_Image;
            this.lblGroupItem.HexBackColor = "#C0-C0-C0";
            this.lblGroupItem.HexBorderColor = "#A0-A0-A0";
            this.lblGroupItem.HexDisabledColor = "#A9-A9-A9";
            this.lblGroupItem.HexForeColor = "#54-54-54";
            this.lblGroupItem.Image = ((ZTStoredImage)(ZTStoredImage.Fondo_Uniforme16_22));
            this.lblGroupItem.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblGroupItem.ImageFromPathFile = "";
            this.lblGroupItem.ImageNullColor = System.Drawing.Color.White;
            this.lblGroupItem.Location = new System.Drawing.Point(73, 6);
            this.lblGroupItem.Multiline = true;
            this.lblGroupItem.Name = "lblGroupItem";
            this.lblGroupItem.Size = new System.Drawing.Size(443, 68);
            this.lblGroupItem.TabIndex = 0;
            this.lblGroupItem.Text = "Type description";
            this.lblGroupItem.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblGroupItem.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.textFontSize_Large;
            this.lblGroupItem.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ARIAL;
            this.lblGroupItem.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblGroupItem.TextImageSeparator = 0;
            this.lblGroupItem.Transparent = true;
            this.lblGroupItem.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.TextWordWrap;
            // 
            // HM3SelectTypeGroupItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblGroupItem);
            this.Name = "HM3SelectTypeGroupItem";
            this.Size = new System.Drawing.Size(530, 77);
            this.OnClearData += new System.EventHandler(this.HM3SelectTypeGroupItem_OnClearData);
            this.OnLoadData += new ZTGraphicLib.Controls.ZTScrollableListGroup.LoadDataEventHandler(this.HM3SelectTypeGroupItem_OnLoadData);
            this.ResumeLayout(false);

		}

		#endregion
	}
}
