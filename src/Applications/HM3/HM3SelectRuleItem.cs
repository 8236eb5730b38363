/*
 * List row for an HM3Rule. It shows the rule description and an icon whose image depends on
 * whether the rule has a reservation; clearing hides the icon and blanks the text.
 */
using System;
using System.Windows.Forms;
using ZTGraphicLib.Controls;
using IxmeTia.Interfaces.HM3.Classes;

namespace IxmeTia.Applications.HM3
{
	public partial class HM3SelectRuleItem : ZTScrollableListItem
	{
		public HM3SelectRuleItem()
		{
			InitializeComponent();
		}

		void HM3SelectRuleItem_OnLoadData(ZTScrollableListItem sender, DataObjectEventArgs e)
		{
            // Other data types are ignored, so the row keeps what it showed before.
            if (!(e.DataObject is HM3Rule)) { return; }
            HM3Rule rule = (HM3Rule)e.DataObject;

            this.itemImage.Visible = true;

            this.lblRule.Text = rule.Description;

            // Image 28 marks rules with a reservation; 31 is the same image the designer sets as
            // the default.
            if (rule.has_reservation)
            {
                this.itemImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.ico_bloque_Preguntas_CenterW64_28;
            }
            else
            {
                this.itemImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.ico_bloque_Preguntas_CenterW64_31;
            }
		}

		void HM3SelectRuleItem_OnClearData(object sender, EventArgs e)
		{
			this.itemImage.Visible = false;
			
			this.lblRule.Text = string.Empty;
		}
	}
}
