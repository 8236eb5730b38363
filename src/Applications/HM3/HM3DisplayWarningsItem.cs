/*
 * List row that shows one HM3Message. On load it picks an icon from the message status and shows
 * the message text; on clear it hides the icon and empties the text. Both handlers are attached to
 * the base item's load and clear events in InitializeComponent.
 */
using ZTGraphicLib.Controls;
using IxmeTia.Interfaces.HM3.Classes;
using ZTGraphicLib.GraphicsObjects;

namespace IxmeTia.Applications.HM3
{
	public partial class HM3DisplayWarningsItem : ZTScrollableListItem
	{
		public HM3DisplayWarningsItem()
		{
			InitializeComponent();
		}

		void HM3DisplayWarningsItem_OnLoadData(ZTScrollableListItem sender, DataObjectEventArgs e)
		{
			// Direct cast: the data object must be an HM3Message, and anything else throws
			// InvalidCastException here.
			HM3Message message = (HM3Message)e.DataObject;

			switch (message.status)
			{
				case HM3Message.Status.WARNING:
					this.itemImage.Image = ZTStoredImage.ico_bloque_Preguntas_MsgWarningW64_12;
					this.itemImage.Visible = true;
					break;
				case HM3Message.Status.ERROR:
					this.itemImage.Image = ZTStoredImage.ico_bloque_Preguntas_MsgErrorW64_13;
					this.itemImage.Visible = true;
					break;
				// Both OK statuses share the info icon.
				case HM3Message.Status.OK_RESERVED:
				case HM3Message.Status.OK_DELETED:
					this.itemImage.Image = ZTStoredImage.ico_bloque_Preguntas_MsgInfoW64_14;
					this.itemImage.Visible = true;
					break;
				// Any other status shows the text alone, with the icon hidden.
				default:
					this.itemImage.Visible = false;
					break;
			}

			this.lblWarning.Text = message.message;
		}

		void HM3DisplayWarningsItem_OnClearData(object sender, System.EventArgs e)
		{
			this.itemImage.Visible = false;

			this.lblWarning.Text = string.Empty;
		}
	}
}
