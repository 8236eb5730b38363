/*
 * A list-row control that shows a PersonalRequest's description and period in two stacked text
 * controls. InitializeComponent creates both controls and subscribes the load and clear handlers,
 * so a row is filled or emptied whenever the base class raises OnLoadData or OnClearData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZTGraphicLib.Controls;
using IxmeTia.Interfaces.HRW.Classes;

namespace IxmeTia.Applications.HRW
{
	public class HRWPersonalRequestsItem : ZTScrollableListItem
    {
		private System.ComponentModel.IContainer components;
		private ZTGraphicLib.Controls.ZTControlText descriptionRequest;
		private ZTGraphicLib.Controls.ZTControlText periodRequest;

		// LifeCycle
		public HRWPersonalRequestsItem()
		{
			// Must run first: it creates both text controls and hooks the data handlers that write
			// into them.
			InitializeComponent();	
		}
       
		// Event Delegates

		private void HRWPersonalRequestsItem_OnLoadData( ZTScrollableListItem sender, DataObjectEventArgs e )
		{
			// Any other data object type is ignored, so the texts keep their earlier values.
			if ( e.DataObject is PersonalRequest )
			{
				this.descriptionRequest.Text = ( e.DataObject as PersonalRequest ).Description;
				this.periodRequest.Text = ( e.DataObject as PersonalRequest ).Period;
			}
		}
		
		private void HRWPersonalRequestsItem_OnClearData( object sender, EventArgs e )
		{
			// Empties both texts so no earlier request's text stays visible.
			this.descriptionRequest.Text = string.Empty;
			this.periodRequest.Text = string.Empty;
		}
		
		// OverRides

		protected override void Dispose( bool disposing )
		{
            if ( disposing && ( this.components != null ) )
			{
                this.components.Dispose();
			}
            
			base.Dispose( disposing );
		}
		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.descriptionRequest = new ZTGraphicLib.Controls.ZTControlText() ;
			this.periodRequest = new ZTGraphicLib.Controls.ZTControlText() ;
			this.SuspendLayout() ;
			//
			// descriptionRequest
			//
			this.descriptionRequest.AllowScrolling = false;
			this.descriptionRequest.AutosizeHeightToText = false ;
			this.descriptionRequest.AutoSizeToImage = false ;
			this.descriptionRequest.AutosizeWidthToText = false ;
			this.descriptionRequest.BorderThickness = new int[] {
											0,
											0,
											0,
											0} ;
			this.descriptionRequest.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.FullMode ;
			this.descriptionRequest.HexBackColor = "#C0-C0-C0" ;
			this.descriptionRequest.HexBorderColor = "#A0-A0-A0" ;
			this.descriptionRequest.HexDisabledColor = "#A9-A9-A9" ;
			this.descriptionRequest.HexForeColor = "#54-54-54" ;
			this.descriptionRequest.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None ;
			this.descriptionRequest.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight ;
			this.descriptionRequest.ImageFromPathFile = "" ;
			this.descriptionRequest.ImageNullColor = System.Drawing.Color.White ;
			this.descriptionRequest.Location = new System.Drawing.Point( 3, 3 ) ;
			this.descriptionRequest.Multiline = false ;
			this.descriptionRequest.Name = "descriptionRequest" ;
			this.descriptionRequest.Size = new System.Drawing.Size( 341, 51 ) ;
			this.descriptionRequest.TabIndex = 1 ;
			this.descriptionRequest.Text = "ztLabel1" ;
			this.descriptionRequest.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft ;
			this.descriptionRequest.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Huge0 ;
			this.descriptionRequest.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial ;
			this.descriptionRequest.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText ;
			this.descriptionRequest.TextImageSeparator = 0 ;
			this.descriptionRequest.Transparent = true ;
			this.descriptionRequest.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.CenterWord ;
			//
			// periodRequest
			//
			this.periodRequest.AllowScrolling = false;
			this.periodRequest.AutosizeHeightToText = false ;
			this.periodRequest.AutoSizeToImage = false ;
			this.periodRequest.AutosizeWidthToText = false ;
			this.periodRequest.BorderThickness = new int[] {
											0,
											0,
											0,
											0} ;
			this.periodRequest.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.FullMode ;
			this.periodRequest.HexBackColor = "#C0-C0-C0" ;
			this.periodRequest.HexBorderColor = "#A0-A0-A0" ;
			this.periodRequest.HexDisabledColor = "#A9-A9-A9" ;
			this.periodRequest.HexForeColor = "#54-54-54" ;
			this.periodRequest.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None ;
			this.periodRequest.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight ;
			this.periodRequest.ImageFromPathFile = "" ;
			this.periodRequest.ImageNullColor = System.Drawing.Color.White ;
			this.periodRequest.Location = new System.Drawing.Point( 0, 60 ) ;
			this.periodRequest.Multiline = true ;
			this.periodRequest.Name = "periodRequest" ;
			this.periodRequest.Size = new System.Drawing.Size( 341, 51 ) ;
			this.periodRequest.TabIndex = 2 ;
			this.periodRequest.Text = "ztLabel1" ;
			this.periodRequest.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft ;
			this.periodRequest.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Small3 ;
			this.periodRequest.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial ;
			this.periodRequest.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText ;
			this.periodRequest.TextImageSeparator = 0 ;
			this.periodRequest.Transparent = true ;
			this.periodRequest.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WholeWord ;
			//
			// HRWPersonalRequestsItem
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit ;
			this.Controls.Add( this.periodRequest ) ;
			this.Controls.Add( this.descriptionRequest ) ;
			this.Name = "HRWPersonalRequestsItem" ;
			this.Size = new System.Drawing.Size( 458, 119 ) ;
			this.OnClearData += new EventHandler( this.HRWPersonalRequestsItem_OnClearData ) ;
			this.OnLoadData += new ZTScrollableListItem.LoadDataEventHandler( this.HRWPersonalRequestsItem_OnLoadData ) ;
			this.ResumeLayout( false ) ;
		}
		#endregion
	}
}
