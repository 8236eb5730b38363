/*
 * Group header row in a scrollable list that shows the type description of an HM3MealDishItem. Its
 * text color comes from configuration.
 */
using System;
using System.Windows.Forms;
using ZTGraphicLib.Controls;
using IxmeTia.Interfaces.HM3.Classes;

using ZTConfiguration;

namespace IxmeTia.Applications.HM3
{
	public partial class HM3SelectTypeGroupItem : ZTScrollableListGroup
	{
		public HM3SelectTypeGroupItem()
		{
			InitializeComponent();
            // Must come after InitializeComponent, which would otherwise overwrite this color with
            // the designer's value.
            this.lblGroupItem.HexForeColor = Configuration.GetValue(SectionDef.SCR_HM3_ADVERTISING_RULES, ParamDef.SCR_HM3_AR_SELECT_TYPE_GROUP_FORE_COLOR);

		}

		void HM3SelectTypeGroupItem_OnLoadData(ZTScrollableListGroup sender, DataObjectEventArgs e)
		{
            // Only HM3MealDishItem data is shown; other objects are ignored.
            if (!(e.DataObject is HM3MealDishItem)) { return; }
            HM3MealDishItem mealdish = (HM3MealDishItem)e.DataObject;
            this.lblGroupItem.Text = mealdish.type.Description;
		}

		void HM3SelectTypeGroupItem_OnClearData(object sender, EventArgs e)
		{
			this.lblGroupItem.Text = string.Empty;
		}
	}
}
