/*
 * Shows the details of one personal request and lets the user delete it. The constructor stores
 * the request list data and the selected request, which every other method reads. Translate sets
 * the localized captions and a title taken from the request status. ProcessData copies the
 * request's fields into the labels. The header buttons open other windows, and the delete button
 * calls the request's own delete method, then reports the result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using IxmeTia.Interfaces.HRW.Classes;
using IxmeTia.HostApplication;
using ZTTransactions.Classes;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Applications.HRW
{
    public partial class HRWPersonalRequestDetailUI : HRAppWindow
    {
        /// <summary>
        /// Held only so the list window can be reopened with the same data from btnHeaderDx2_Click.
        /// </summary>
        private PersonalRequestJson requestsJson;
        private PersonalRequest currentRequest;

        /// <summary>
        /// Builds the controls only; currentRequest stays null, so ProcessData returns false and a
        /// delete click does nothing.
        /// </summary>
        public HRWPersonalRequestDetailUI()
        {
            InitializeComponent();
        }

        /// <param name="language">Language to set</param>
        /// <param name="user">Logged HR User instance to associate to this application</param>
        /// <param name="appData">Data object that collects additional app start data</param>
        public HRWPersonalRequestDetailUI(string language, HRUser user, HRAppData appData, PersonalRequestJson requestsJson, PersonalRequest currentRequest)
            : base(language, user, appData)
        {
            InitializeComponent();

            // Initialize Btn Header Sx
            btnHeaderSx.Visible = true;
            btnHeaderSx.Image = ZTStoredImage.IconBackArrowLeft;
            btnHeaderSx.Click += btnHeaderSx_Click;

            // Assign paramers
            this.requestsJson = requestsJson;
            this.currentRequest = currentRequest;

            // Hides the button for requests that cannot be deleted; btnDelete_Click checks the
            // same flag again before calling the service.
            btnDelete.Visible = currentRequest.FlagAllowDelete;
        }

        public override void Translate()
        {
            base.Translate();

            // Update the title
            if (currentRequest != null)
                lblWindowTitle.Text = PersonalRequest.RequestStatusDescriptionLocalized(currentRequest.HRWRequestStatus);

            // The second argument is the fallback text used when no localized string is found for
            // the key.
            lblReason.Text = GetApplicationStringLocalized("reason", "Reason");
            lblNote.Text = GetApplicationStringLocalized("approversNotes", "Approver’s notes");
            btnDelete.Text = GetApplicationStringLocalized("btnDeleteRequest", "Delete request");
        }

        public override bool ProcessData()
        {

            // Returns false when no request was passed, leaving the designer placeholder texts in
            // the labels.
            if (currentRequest == null)
                return false;

            lblDescription.Text = currentRequest.Description;
            lblPeriod.Text = currentRequest.Period;
            if (!string.IsNullOrEmpty(currentRequest.Reason))
            {
                lblDescriptionReason.Text = currentRequest.Reason;
            }
            else
            {
                // Clears the caption as well as the value, so a missing reason leaves no heading
                // without content.
                lblReason.Text = string.Empty;
                lblDescriptionReason.Text = string.Empty;
            }

            if (!string.IsNullOrEmpty(currentRequest.NoteApp))
            {
                lblDescriptionNote.Text = currentRequest.NoteApp;
            }
            else
            {
                lblNote.Text = string.Empty;
                lblDescriptionNote.Text = string.Empty;
            }
                

            return true;
        }

        #region Header Ctrl Events

        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            // Opens the requests list, passing the list data and this request's status as start
            // arguments.
            RequestNewHRAppWindow(typeof(HRWPersonalRequestsUI), _language, new object[] { requestsJson, currentRequest.HRWRequestStatus } );
        }

        private void btnHeaderSx_Click(object sender, EventArgs e)
        {
            RequestNewMainMenuWindow();
        }

        #endregion

        #region Request Management

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The finally block stops the wait state on every exit, including the early returns.
            StartWait(false);

            try
            {
                if (currentRequest == null)
                {
                    return;
                }

                if (!currentRequest.FlagAllowDelete)
                {
                    bool shownMessage;

                    ShowMsgBoxError(GetApplicationStringLocalized("requestNotDeletable", "The request cannot be deleted!"), out shownMessage);

                    return;
                }

                ZTWBSResponse<object> coBrand = currentRequest.DeleteRequest(loggedUser.LoginData);

                // Any status above OK counts as a failure: the formatted service error is shown
                // and the window stays open.
                if (coBrand.Status > StatusValues.OK)
                {
                    bool shownMessage;

                    ShowMsgBoxErrorWBS(coBrand.FormattedErrorMessage, out shownMessage);
                    return;
                }

                bool infoShown;

                ShowMsgBoxInfo(GetApplicationStringLocalized("requestDeleted", "Request correctly deleted"), out infoShown);

                // Opens the main menu only when infoShown is false.
                if (infoShown)
                    return;

                RequestNewMainMenuWindow();
            }
            finally
            {
                StopWait();
            }
        }

        #endregion
    }
}
