using ZTGraphicLib.GraphicsObjects;

namespace IxmeTia.Applications.HM3
{
	partial class HM3SelectRuleItem
	{
		/// <summary> 
		/// Variable del diseñador necesaria.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ZTGraphicLib.Controls.ZTControlText lblRule;
		private ZTGraphicLib.Controls.ZTControl itemImage;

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
            this.lblRule = new ZTGraphicLib.Controls.ZTControlText();
            this.itemImage = new ZTGraphicLib.Controls.ZTControl();
            this.SuspendLayout();
            // 
            // lblRule
            // 
            this.lblRule.AllowScrolling = false;
            this.lblRule.AutosizeHeightToText = false;
            this.lblRule.AutoSizeToImage = false;
            this.lblRule.AutosizeWidthToText = false;
            this.lblRule.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblRule.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text_Image;
            this.lblRule.HexBackColor = "#C0-C0-C0";
            this.lblRule.HexBorderColor = "#A0-A0-A0";
            this.lblRule.HexDisabledColor = "#A9-A9-A9";
            this.lblRule.HexForeColor = "#54-54-54";
            this.lblRule.Image = ((ZTStoredImage)(ZTStoredImage.Fondo_Uniforme16_22));
            this.lblRule.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblRule.ImageFromPathFile = "";
            this.lblRule.ImageNullColor = System.Drawing.Color.White;
            this.lblRule.Location = new System.Drawing.Point(73, 6);
            this.lblRule.Multiline = true;
            this.lblRule.Name = "lblRule";
            this.lblRule.Size = new System.Drawing.Size(443, 68);
            this.lblRule.TabIndex = 0;
            this.lblRule.Text = "Description";
            this.lblRule.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblRule.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.textFontSize_Medium;
            this.lblRule.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ARIALBD;
            this.lblRule.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblRule.TextImageSeparator = 0;
            this.lblRule.Transparent = true;
            this.lblRule.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.TextWordWrap;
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
            // HM3SelectRuleItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.itemImage);
            this.Controls.Add(this.lblRule);
            this.Name = "HM3SelectRuleItem";
            this.Size = new System.Drawing.Size(530, 77);
            this.OnClearData += new System.EventHandler(this.HM3SelectRuleItem_OnClearData);
            this.OnLoadData += new ZTGraphicLib.Controls.ZTScrollableListItem.LoadDataEventHandler(this.HM3SelectRuleItem_OnLoadData);
            this.ResumeLayout(false);

		}

		#endregion
	}
}
