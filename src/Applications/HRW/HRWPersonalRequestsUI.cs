/*
 * Shows one status group of the user's personal requests as a clickable list, with a label and a
 * colored square naming that status. The constructor stores the request data and status and sets
 * the status controls. ProcessData filters the requests by that status and loads them into the
 * list, first reloading them from the web service when the app variant is RecordToApply or higher.
 * Header buttons open the status filter window or return to the main menu, and clicking an item
 * opens its detail window, passing the same request data along.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using CommonUtilities.Localization;
using IxmeTia.HostApplication;
using IxmeTia.Interfaces;
using IxmeTia.Interfaces.HRW.Classes;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTTransactions.Classes;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Applications.HRW
{
    public partial class HRWPersonalRequestsUI : HRAppWindow
    {
        /// <summary>
        /// Passed unchanged to the filter and detail windows; ProcessData replaces it with the
        /// reloaded data after a successful reload.
        /// </summary>
        private PersonalRequestJson requestsJson;
        private HRWRequestStatus statusToDisplay;

        public HRWPersonalRequestsUI () : base ()
        {
            InitializeComponent ();
        }

        public HRWPersonalRequestsUI (string language, HRUser user, HRAppData appData, PersonalRequestJson requestsJson, HRWRequestStatus statusToDisplay) : base (language, user, appData)
        {
            InitializeComponent ();
            btnHeaderSx.Visible = true;
            btnHeaderSx.Image = ZTStoredImage.ICO_BACK_URIEL_APPS;
            btnHeaderSx.Click += btnHeaderSx_Click;

            this.requestsJson = requestsJson;
            this.statusToDisplay = statusToDisplay;

            SetStatusRequestControls ();
       }

        public override void Translate ()
        {
            base.Translate ();

            lblWindowTitle.Text = GetApplicationStringLocalized ("requests", "Requests");
        }

        public override bool ProcessData ()
        {
            // The finally block calls StopWait on every exit path, including the early false
            // returns.
            StartWait (false);
            try
            {
                // Without request data nothing can be shown, so it returns false before any reload
                // is tried.
                if (requestsJson == null || requestsJson.Requests == null)
                {
                    return false;
                }

                // if variant is record to apply then reload data
                if (appData.Variant >= AppVariant.RecordToApply)
                {
                    ZTWBSResponse<PersonalRequestJson> result = PersonalRequest.GetPersonalRequests (requestsJson, loggedUser.LoginData, statusToDisplay);
                    
                    // Any status above OK counts as a failure: the error is shown and the
                    // previously stored data is kept.
                    if (result.Status > StatusValues.OK)
                    {
                        ShowMsgBoxErrorWBS (result.FormattedErrorMessage, out bool error);
                        return false;
                    }
                    
                    requestsJson = result.DataContent;

                    // If the reloaded list is incomplete for this status, a warning is shown but
                    // the partial list is still displayed.
                    if (!requestsJson.IsListCompletedByType (statusToDisplay))
                    {
                        bool err;
                        ShowMsgBoxWarning (GetApplicationStringLocalized ("notAllRequestsDisplayed", "Not all requests will be displayed"), out err);
                    }
                }

                List<PersonalRequest> requests = requestsJson.Requests.Where (r => r.HRWRequestStatus == statusToDisplay).ToList ();
                // Below RecordToApply an empty filtered list makes it return false, but after a
                // reload an empty list is still loaded and it returns true.
                if (appData.Variant < AppVariant.RecordToApply && requests.Count == 0)
                {
                    return false;
                }
                requestsScrollableList.LoadData (typeof (HRWPersonalRequestsItem), requests.ToArray ());

                return true;
            }
            finally
            {
                StopWait ();
            }
        }

        private void SetStatusRequestControls ()
        {
            lblStatusRequests.Text = PersonalRequest.RequestStatusDescriptionLocalized (statusToDisplay);
            statusRequestsImage.HexBackColor = PersonalRequest.RequestStatusColor (statusToDisplay);

        }

        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
           RequestNewHRAppWindow(typeof(HRWRequestStatusFilterUI), _language, requestsJson);
        }

        private void btnHeaderSx_Click (object sender, EventArgs e)
        {
            RequestNewMainMenuWindow ();
        }

        private void requestsScrollableList_ItemClicked (ZTScrollableList sender, DataObjectEventArgs e)
        {
           // Clicks on items without a data object are ignored.
           if (e.DataObject != null)
           {
                PersonalRequest request = e.DataObject as PersonalRequest;
                RequestNewHRAppWindow (typeof (HRWPersonalRequestDetailUI), _language, requestsJson, request);
            }
        }

    }
}
