using System;
using ZTGraphicLib.Graphics;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTGraphicLib.Graphics.Matrix;
using ZTGraphicLib.Controls;
using System.Windows.Forms;
using IxmeTia.HostApplication;
using ZTTransactions.Classes;
using CommonUtilities.Localization;
using IxmeTia.Interfaces.ERM.Classes;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Applications.ERM
{
    public partial class ERMPostItUI : HRAppWindow
    {
        NotificationJson notifications;

        public ERMPostItUI()
        {
            InitializeComponent();
        }

        public ERMPostItUI(string language, HRUser user, HRAppData appData) : this(language, user, appData, null) { }
        public ERMPostItUI(string language, HRUser user, HRAppData appData, NotificationJson notifications) : base(language, user, appData)
        {
            InitializeComponent();
            btnHeaderSx.Visible = true;
            btnHeaderSx.Image = ZTStoredImage.post_it;
            // Both header buttons lead back to the main menu: btnHeaderDx2 is wired to this
            // handler in the designer, and btnHeaderSx gets the same handler here.
            btnHeaderSx.Click += btnHeaderDx2_Click;
            this.notifications = notifications;
        }

        public override void Translate()
        {
            base.Translate();
            lblWindowTitle.Text = GetApplicationStringLocalized("notifications", "Notifications");
        }


        public override bool ProcessData()
        {
            StartWait(false);
            try
            {
                // The current notifications are passed to the service, and on success the response
                // replaces them, so the detail view gets the latest copy.
                ZTWBSResponse<NotificationJson> resp = Notification.GetAllNotifications(notifications, loggedUser.LoginData);
                if (resp.Status != StatusValues.OK)
                {
                    // On a failed call the list and the stored notifications are left as they
                    // were, and false is returned.
                    ShowMsgBoxErrorWBS(resp.FormattedErrorMessage, out _);
                    return false;
                }
                else
                {
                    notifications = resp.DataContent;
                    postItScrollableList.LoadData(typeof(ERMPostItItem), notifications.Notes.ToArray());
                }
                return true;
            }
            finally
            {
                // StopWait runs on every exit path, including the early error return and any
                // exception.
                StopWait();
            }

        }

        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            RequestNewMainMenuWindow();
        }

        private void postItScrollableList_ItemClicked(ZTScrollableList sender, DataObjectEventArgs e)
        {
            // Taps that carry no data object are ignored.
            if (e.DataObject != null)
            {
                Notification i = e.DataObject as Notification;
                RequestNewHRAppWindow(typeof(ERMPostItDetailsUI), _language, new object[] { i, notifications });
            }
        }
    }
}
