/*
 * Shows one tile-and-label pair for each of four request statuses (att, app, res, can) and lets
 * the user open the request list filtered by one of them. The constructor colors the tiles and
 * Translate writes the status names into the labels. ProcessData then fetches the requests through
 * PersonalRequest.GetPersonalRequests and appends each status count to the label text already
 * there. Each click passes the fetched data and the chosen status to a new HRWPersonalRequestsUI
 * window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using IxmeTia.HostApplication;
using IxmeTia.Interfaces.HRW.Classes;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTTransactions.Classes;
using ZTUtilities;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Applications.HRW
{
    public partial class HRWRequestStatusFilterUI : HRAppWindow
    {
        /// <summary>
        /// Starts as the constructor argument, which the three-argument overload sets to null.
        /// ProcessData sends it to the web call and replaces it with the response content, and
        /// every click handler passes it on.
        /// </summary>
        private PersonalRequestJson _requestsJson;

        public HRWRequestStatusFilterUI()
        {
            InitializeComponent();
        }

        public HRWRequestStatusFilterUI(string language, HRUser user, HRAppData appData, PersonalRequestJson requestsJson) : base(language, user, appData)
        {
            InitializeComponent();

            btnHeaderSx.Visible = true;
            btnHeaderSx.Image = ZTStoredImage.HomeButton;
            // The left header button gets the same handler as btnHeaderDx2, so both buttons return
            // to the main menu.
            btnHeaderSx.Click += btnHeaderDx2_Click;

            _requestsJson = requestsJson;

            // The tile colors come from PersonalRequest.RequestStatusColor for each status, so
            // each tile shows the color that method gives its status.
            waitingRequestsImage.HexBackColor = PersonalRequest.RequestStatusColor(HRWRequestStatus.att);
            approvedRequestsImage.HexBackColor = PersonalRequest.RequestStatusColor(HRWRequestStatus.app);
            rejectedRequestsImage.HexBackColor = PersonalRequest.RequestStatusColor(HRWRequestStatus.res);
            deletedRequestsImage.HexBackColor = PersonalRequest.RequestStatusColor(HRWRequestStatus.can);
        }

        public HRWRequestStatusFilterUI(string language, HRUser user, HRAppData appData) : this(language, user, appData, null) { }

        public override void Translate()
        {
            base.Translate();

            lblWindowTitle.Text = GetApplicationStringLocalized("requests", "Requests");

            lblWaitingRequests.Text = PersonalRequest.RequestStatusDescriptionLocalized(HRWRequestStatus.att);
            lblApprovedRequests.Text = PersonalRequest.RequestStatusDescriptionLocalized(HRWRequestStatus.app);
            lblRejectedRequests.Text = PersonalRequest.RequestStatusDescriptionLocalized(HRWRequestStatus.res);
            lblDeletedRequests.Text = PersonalRequest.RequestStatusDescriptionLocalized(HRWRequestStatus.can);
        }

        public override bool ProcessData()
        {
            // StartWait runs before the try so that the finally block's StopWait pairs with it on
            // both returns and on an exception.
            StartWait(false);
            try
            {
                ZTWBSResponse<PersonalRequestJson> resp = PersonalRequest.GetPersonalRequests(_requestsJson, loggedUser.LoginData);
                // A Status above zero is handled as an error: the message is shown, false is
                // returned, and neither the labels nor _requestsJson change.
                if (resp.Status > 0)
                {
                    bool _pressedOK;
                    ShowMsgBoxErrorWBS(resp.FormattedErrorMessage, out _pressedOK);
                    return false;
                }
                else
                {
                    _requestsJson = resp.DataContent;
                    // With null content, the labels keep their plain text, true is still returned,
                    // and the click handlers then pass null.
                    if (_requestsJson != null)
                    {
                        // The count is appended with two leading spaces. For example, a label
                        // reading "Waiting" with a number description of 3 becomes "Waiting  (3)".
                        lblWaitingRequests.Text = lblWaitingRequests.Text +
                            string.Format("  ({0})", _requestsJson.GetNumberDescriptionByType(HRWRequestStatus.att, appData.Variant));
                        lblApprovedRequests.Text = lblApprovedRequests.Text +
                            string.Format("  ({0})", _requestsJson.GetNumberDescriptionByType(HRWRequestStatus.app, appData.Variant));
                        lblRejectedRequests.Text = lblRejectedRequests.Text +
                            string.Format("  ({0})", _requestsJson.GetNumberDescriptionByType(HRWRequestStatus.res, appData.Variant));
                        lblDeletedRequests.Text = lblDeletedRequests.Text +
                            string.Format("  ({0})", _requestsJson.GetNumberDescriptionByType(HRWRequestStatus.can, appData.Variant));
                    }
                    return true;
                }
            }
            finally
            {
                StopWait();
            }
        }

        #region Command Events

        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            RequestNewMainMenuWindow();
        }

        private void waitingRequests_Click(object sender, EventArgs e)
        {
            // The tile and its label share this handler, so a click on either opens the list
            // filtered by att.
            RequestNewHRAppWindow(typeof(HRWPersonalRequestsUI), _language, _requestsJson, HRWRequestStatus.att);
        }

        private void approvedRequests_Click(object sender, EventArgs e)
        {
            RequestNewHRAppWindow(typeof(HRWPersonalRequestsUI), _language, _requestsJson, HRWRequestStatus.app);
        }

        private void rejectedRequests_Click(object sender, EventArgs e)
        {
            RequestNewHRAppWindow(typeof(HRWPersonalRequestsUI), _language, _requestsJson, HRWRequestStatus.res);
        }

        private void deletedRequests_Click(object sender, EventArgs e)
        {
            RequestNewHRAppWindow(typeof(HRWPersonalRequestsUI), _language, _requestsJson, HRWRequestStatus.can);
        }

        #endregion
    }
}
