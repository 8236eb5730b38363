/*
 * A list row that shows a dish description and its quantity text. The constructor reads the
 * configuration once and stores two flags: one decides whether the quantity label is shown, the
 * other whether the description color can switch. The load handler fills both labels from a meal
 * dish item, and the clear handler blanks them.
 */
using System;

namespace IxmeTia.Applications.HM3 {
	public class HM3SelectTypeItem : ZTGraphicLib.Controls.ZTScrollableListItem {

		private System.ComponentModel.IContainer components;
		private ZTGraphicLib.Controls.ZTControlText lblTypeItem;
		private ZTGraphicLib.Controls.ZTControlText lblQuantity;

		/// <summary>
		/// Set once in the constructor from configuration and read by the load handler.
		/// </summary>
		bool view_quantity;
		bool switch_color;

		protected override void Dispose(bool disposing) {
				if (disposing && components != null)
					components.Dispose();
				base.Dispose(disposing);
		}

		#region Codice generato da Progettazione componenti
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent() {
			this.lblTypeItem = new ZTGraphicLib.Controls.ZTControlText();
			this.lblQuantity = new ZTGraphicLib.Controls.ZTControlText();
			this.SuspendLayout();
			// 
			// lblTypeItem
			// 
			this.lblTypeItem.AllowScrolling = false;
			this.lblTypeItem.AutosizeHeightToText = false;
			this.lblTypeItem.AutoSizeToImage = false;
			this.lblTypeItem.AutosizeWidthToText = false;
			this.lblTypeItem.BorderThickness = new int[] {
					0,
					0,
					0,
					0};
			this.lblTypeItem.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Flat;
			this.lblTypeItem.HexBackColor = "#C0-C0-C0";
			this.lblTypeItem.HexBorderColor = "#A0-A0-A0";
			this.lblTypeItem.HexDisabledColor = "#A9-A9-A9";
			this.lblTypeItem.HexForeColor = "#54-54-54";
			this.lblTypeItem.Image = null;
			this.lblTypeItem.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
			this.lblTypeItem.ImageFromPathFile = "";
			this.lblTypeItem.ImageNullColor = System.Drawing.Color.White;
			this.lblTypeItem.Location = new System.Drawing.Point(71, 5);
			this.lblTypeItem.Multiline = true;
			this.lblTypeItem.Name = "lblTypeItem";
			this.lblTypeItem.Size = new System.Drawing.Size(300, 50);
			this.lblTypeItem.TabIndex = 0;
			this.lblTypeItem.Text = "Dish description";
			this.lblTypeItem.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
			this.lblTypeItem.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.ExtraLarge2;
			this.lblTypeItem.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Roboto_Regular;
			this.lblTypeItem.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
			this.lblTypeItem.TextImageSeparator = 0;
			this.lblTypeItem.Transparent = true;
			this.lblTypeItem.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Normal;
			// 
			// lblQuantity
			// 
			this.lblQuantity.AllowScrolling = false;
			this.lblQuantity.AutosizeHeightToText = false;
			this.lblQuantity.AutoSizeToImage = false;
			this.lblQuantity.AutosizeWidthToText = false;
			this.lblQuantity.BorderThickness = new int[] {
					0,
					0,
					0,
					0};
			this.lblQuantity.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Flat;
			this.lblQuantity.HexBackColor = "#C0-C0-C0";
			this.lblQuantity.HexBorderColor = "#A0-A0-A0";
			this.lblQuantity.HexDisabledColor = "#A9-A9-A9";
			this.lblQuantity.HexForeColor = "#54-54-54";
			this.lblQuantity.Image = null;
			this.lblQuantity.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
			this.lblQuantity.ImageFromPathFile = "";
			this.lblQuantity.ImageNullColor = System.Drawing.Color.White;
			this.lblQuantity.Location = new System.Drawing.Point(377, 5);
			this.lblQuantity.Multiline = false;
			this.lblQuantity.Name = "lblQuantity";
			this.lblQuantity.Size = new System.Drawing.Size(150, 50);
			this.lblQuantity.TabIndex = 8;
			this.lblQuantity.Text = "Description";
			this.lblQuantity.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
			this.lblQuantity.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.ExtraLarge2;
			this.lblQuantity.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arca;
			this.lblQuantity.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
			this.lblQuantity.TextImageSeparator = 0;
			this.lblQuantity.Transparent = true;
			this.lblQuantity.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Normal;
			// 
			// HM3SelectTypeItem
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.lblTypeItem);
			this.Controls.Add(this.lblQuantity);
			this.Name = "HM3SelectTypeItem";
			this.Size = new System.Drawing.Size(530, 60);
			this.OnClearData += new System.EventHandler(this.HM3SelectTypeItem_OnClearData);
			this.OnLoadData += new ZTGraphicLib.Controls.ZTScrollableListItem.LoadDataEventHandler(this.HM3SelectTypeItem_OnLoadData);
			this.ResumeLayout(false);
		}

		#endregion

		public HM3SelectTypeItem() {
			InitializeComponent();

			bool disable_view_quantity               = ZTConfiguration.Configuration.GetValueAsBool(ZTConfiguration.HM3.ItemListVisible, ZTConfiguration.HM3.ParDisableViewQuantity          );
			ZTConfiguration.HM3ServiceType type_serv = (ZTConfiguration.HM3ServiceType) ZTConfiguration.Configuration.GetValueAsEnum(ZTConfiguration.HM3.ItemListVisible, ZTConfiguration.HM3.ParServiceType, typeof(ZTConfiguration.HM3ServiceType));
			bool switch_color_base                   = ZTConfiguration.Configuration.GetValueAsBool(ZTConfiguration.HM3.ItemListVisible, ZTConfiguration.HM3.ParEnableSwitchColor            );

			view_quantity = !disable_view_quantity;
			// Color switching is only possible while the quantity is hidden; for example, hidden
			// quantity with a non-minimalistic service type and switching disabled gives false.
			switch_color  = !view_quantity &&((type_serv == ZTConfiguration.HM3ServiceType.NutrimealMinimalistic) || switch_color_base);
			lblQuantity.Visible = view_quantity;
		}

		private void HM3SelectTypeItem_OnLoadData(ZTGraphicLib.Controls.ZTScrollableListItem sender, ZTGraphicLib.Controls.DataObjectEventArgs e) {
			// Data objects of any other type leave the labels as they were.
			if (e.DataObject is IxmeTia.Interfaces.HM3.Classes.HM3MealDishItem) {
				IxmeTia.Interfaces.HM3.Classes.HM3Dish dish = ((IxmeTia.Interfaces.HM3.Classes.HM3MealDishItem) e.DataObject).dish;

				if (dish != null) {
					lblTypeItem.Text = dish.DishDescription;
					lblQuantity.Text = dish.DisplayQuantity();
					// The gray branch restores the default color, so a row loaded again with a
					// dish whose VisibleQuantity is zero or less does not keep an earlier alert
					// color.
					if (switch_color) {
						if (dish.VisibleQuantity>0)
							lblTypeItem.HexForeColor = ZTConfiguration.Configuration.GetValue (ZTConfiguration.HM3.ItemListColors, ZTConfiguration.HM3.ParColorAlert );
						else
							lblTypeItem.HexForeColor = "#54-54-54";
					}
				} else {
					// A null dish blanks the text but leaves the description color unchanged.
					lblTypeItem.Text = string.Empty;
					lblQuantity.Text = string.Empty;
				}
			}
		}

		/// <summary>
		/// Resets only the text, not the description color.
		/// </summary>
		void HM3SelectTypeItem_OnClearData(object sender, EventArgs e) {
			lblTypeItem.Text = string.Empty;
			lblQuantity.Text = string.Empty;
		}
	}
}
