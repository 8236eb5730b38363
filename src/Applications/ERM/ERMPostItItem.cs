/*
 * Fills one scrollable list row from a Notification: its title, a "Published on" line with the
 * localized alert date, and an icon chosen by the notification level. The designer wires
 * OnLoadData and OnClearData to the two handlers below, so a row can be cleared and refilled with
 * another notification.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;

using ZTConfiguration;
using IxmeTia.Interfaces.ERM.Classes;
using ZTGraphicLib;

namespace IxmeTia.Applications.ERM
{
	public partial class ERMPostItItem : ZTScrollableListItem
	{
		public ERMPostItItem()
		{
			InitializeComponent();
		}
		#region Events

		private void ERMPostItItem_OnLoadData(ZTScrollableListItem sender, DataObjectEventArgs e)
		{
            // Any other kind of data object leaves the row's current contents unchanged.
            if (e.DataObject is Notification)
            {
                Notification entity = e.DataObject as Notification;
                this.postItTitle.Text = entity.Title;
                // The subtitle colour is read from configuration on every load, replacing the
                // colour set in the designer.
                this.postItSubtitle.HexForeColor = (string)Configuration.GetValue(SectionDef.GDSideBar, ParamDef.GDSideBarSectionSubTitleColor);
                this.postItSubtitle.Text = CommonUtilities.Localization.Localize.GetStringLocalized("ERM", "published", "Published on") + " " + CommonUtilities.Localization.Localize.GetLocalizedDateTime(entity.AlertDate, CommonUtilities.Localization.DateTimeFormat.DateOnly);
                // A null or empty level, or "I", shows the info icon and "W" shows the warning
                // icon; every other value, including unknown codes, falls through to the error
                // icon.
                if (string.IsNullOrEmpty(entity.Level) || entity.Level == "I")
                    this.postItImage.Image = ZTStoredImage.infoMsg43;
                else if (entity.Level == "W")
                    this.postItImage.Image = ZTStoredImage.warningMsg43;
                else
                    this.postItImage.Image = ZTStoredImage.errorMsg43;
            }
		}
		private void ERMPostItItem_OnClearData(object sender, EventArgs e)
		{
			this.postItTitle.Text = string.Empty;
            this.postItSubtitle.Text = string.Empty;
            this.postItImage.Image = ZTStoredImage.NONE;
		}
		#endregion
	}
}
