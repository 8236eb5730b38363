using CommonUtilities;
using CommonUtilities.ExtensionMethods;
using System;
using System.Drawing;
using IxmeTia.Interfaces.HRW.Classes;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;

namespace IxmeTia.Applications.HRW
{
  /// <summary>
  /// Class HRW justification list. Manage the list of available justifications and anomalies that user can add.
  /// </summary>
  public partial class HRWJustificationListUI : IxmeTia.HostApplication.HRAppWindow
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="HRWJustificationListUI" /> class.
    /// </summary>
    public HRWJustificationListUI()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="HRWJustificationListUI" /> class.
    /// </summary>
    /// <param name="language">The language.</param>
    /// <param name="user">The user.</param>
    /// <param name="appData">The application data.</param>
    /// <param name="transaction">The transaction.</param>
    public HRWJustificationListUI(string language, ZTTransactions.Classes.HRUser user, IxmeTia.HostApplication.HRAppData appData, IxmeTia.Interfaces.HRW.Classes.HRWTransaction transaction)
                                    : base(language, user, appData)
    {
      InitializeComponent();
      // header left and right buttons
      btnHeaderSx.Visible = true;
      // The left header button returns to the main menu; it is only wired up in this constructor,
      // not in the parameterless one.
      btnHeaderSx.Image = ZTStoredImage.Charms_Home;
      btnHeaderSx.Click += btnHeaderSx_Click;
      this.transaction = transaction;
    }

    /// <summary>
    /// Translates this instance.
    /// </summary>
    public override void Translate()
    {
      base.Translate();
      lblWindowTitle.Text = GetApplicationStringLocalized("justifications", "Justifications");
    }
    #region DATA PROCESS
    /// <summary>
    /// Processes the data.
    /// </summary>
    /// <returns>success data processing flag</returns>
    public override bool ProcessData()
    {
      StartWait(false);
      try
      {
        breadcrumbsPanel.ShowBreadcrumbs(3, 6);

        // Justifications are requested for the year and month of the selected date, not for the
        // single day.
        var response = Justification.GetJustifications(transaction, loggedUser.LoginData, transaction.SelectedDate.GetYearMonth());

        // On any non-OK status the list is left as it was and false is returned; the skipUIClosing
        // flag from the message box is ignored.
        if (response.Status != ZTUtilities.WebServiceHandling.StatusValues.OK)
        {
          bool skipUIClosing;

          ShowMsgBoxErrorWBS(response.FormattedErrorMessage, out skipUIClosing);
          return false;
        }

        // The service response replaces the whole transaction; any state held on the old instance,
        // including one from the constructor, is lost from here on.
        transaction = response.DataContent;
        // Clears leftover data entry so a justification opened from this list starts without
        // values from an earlier entry.
        transaction.DataEntry = null;

        justificationsScrollableList.LoadData(typeof(HRWJustificationItem), transaction.Justifications.ToArray());

        return true;
      }
      finally
      {
        // Runs on every path, including early return and exceptions, so the wait indicator never
        // stays on screen.
        StopWait();
      }
    }
    #endregion DATA PROCESS
    #region CONTROL EVENTS
    /// <summary>
    /// Handles the Click event of the btnHeaderDx2 control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void btnHeaderDx2_Click(object sender, EventArgs e)
    {
      // Passes the current transaction on, so the anomalies window works on the same selected date
      // and loaded justifications.
      RequestNewHRAppWindow(typeof(HRWAnomaliesUI), _language, transaction);
    }

    /// <summary>
    /// Handles the Click event of the btnHeaderSx control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void btnHeaderSx_Click(object sender, EventArgs e)
    {
      RequestNewMainMenuWindow();
    }
    /// <summary>
    /// Handles the ItemClicked event of the justificationsScrollableList control. Show the selected justification parameter.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="ZTGraphicLib.Controls.DataObjectEventArgs"/> instance containing the event data.</param>
    private void justificationsScrollableList_ItemClicked(ZTScrollableList sender, DataObjectEventArgs e)
    {
      if (e.DataObject != null)
      {
        // If the clicked object is not a Justification, the selection becomes null but the details
        // window still opens.
        transaction.SelectedJustification = e.DataObject as Justification;

        RequestNewHRAppWindow(typeof(HRWJustificationDataUI), _language, transaction);
      }
    }
    #endregion CONTROL EVENTS
  }
}
