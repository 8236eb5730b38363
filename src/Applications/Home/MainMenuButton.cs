/*
 * A menu tile that starts hidden and stays hidden until a caller assigns it a caption, an image
 * and either a module or a submenu identifier. It repaints whenever its enabled state changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZTGraphicLib.Controls;
using ZTConfiguration;
using ZTGraphicLib.GraphicsObjects;

namespace IxmeTia.Applications.Home
{
	public class MainMenuButton : ZTGraphicLib.Controls.ZTControlText
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Each SetData overload sets only one of these two fields. The other keeps its earlier or
		/// default value, so callers must know which overload filled the button.
		/// </summary>
		ZTConfiguration.GenericModuleID moduleId;
		ZTConfiguration.SubMenuID subMenuId;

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

		/// <summary>
		/// Starts the tile hidden with a placeholder image. SetGraphicData later replaces the text,
		/// image and back colour and makes the tile visible.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutosizeHeightToText = false;
			this.AutosizeWidthToText = false;

			int[] bordThickness = {0, 0, 0, 0};
			this.BorderThickness= bordThickness;
			this.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageText;
			this.HexBackColor = "C0-C0-C0";
			this.HexBorderColor = "A0-A0-A0";
			this.HexDisabledColor = "A9-A9-A9";
			this.HexForeColor = "F3-F3-F3";
			this.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.LargeDollarSign;
			this.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
			this.ImageFromPathFile = "";
			this.ImageNullColor = System.Drawing.Color.White;
			this.Location = new System.Drawing.Point(80, 319);
			this.Multiline = true;
			this.Name = "btnMenu";
			this.Size = new System.Drawing.Size(139, 106);
			this.TabIndex = 17;
			this.Text = null;
			this.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.BottomLeft;
			this.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Width;
			this.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Neo_Sans;
			this.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
			this.TextImageSeparator = 0;
			this.Transparent = false;
			this.Visible = false;
		}

		public ZTConfiguration.GenericModuleID ModuleId
		{
			get
			{
				return( this.moduleId );
			}
		}

		public ZTConfiguration.SubMenuID SubMenuId
		{
			get
			{
				return( this.subMenuId );
			}
		}

		public MainMenuButton()
		{
			this.InitializeComponent();

			this.EnabledChanged += new EventHandler(this.MainMenuButton_EnabledChanged);
		}

		public void SetData(string caption, ZTGraphicLib.GraphicsObjects.ZTStoredImage image, ZTConfiguration.GenericModuleID moduleId)
		{
			this.moduleId = moduleId;
			this.SetGraphicData(caption, image);
		}

		public void SetData(string caption, ZTGraphicLib.GraphicsObjects.ZTStoredImage image, ZTConfiguration.SubMenuID subMenuId)
		{
			this.subMenuId = subMenuId;
			this.SetGraphicData(caption, image);
		}

		private void SetGraphicData(string caption, ZTGraphicLib.GraphicsObjects.ZTStoredImage image)
		{
			// Read from configuration on every SetData call, replacing the grey default.
			this.HexBackColor = Configuration.GetValue( SectionDef.UiBackColor, ParamDef.MainMenuButtonBackColor );
			this.Text = caption;
			this.Image = image;
			this.Visible = true;
		}

		private void MainMenuButton_EnabledChanged(object sender, System.EventArgs e)
		{
			// Repaints at once so the new enabled state is shown.
			this.Refresh();
		}

	}
}
