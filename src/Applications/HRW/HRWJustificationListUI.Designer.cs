namespace IxmeTia.Applications.HRW
{
  partial class HRWJustificationListUI
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.breadcrumbsPanel = new ZTGraphicLib.BaseControls.Controls.ZTBreadcrumbsPanel();
      this.justificationsScrollableList = new ZTGraphicLib.Controls.ZTScrollableList();
      this.headerCtrl.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnHeaderDx2
      // 
      this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
      // 
      // lblWindowTitle
      // 
      this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
      this.lblWindowTitle.Visible = true;
      // 
      // Header
      // 
      this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
      // 
      // breadcrumbsPanel
      // 
      this.breadcrumbsPanel.AllowScrolling = false;
      this.breadcrumbsPanel.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.NONE;
      this.breadcrumbsPanel.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
      this.breadcrumbsPanel.HexBackColor = "#C0-C0-C0";
      this.breadcrumbsPanel.HexBorderColor = "#A0-A0-A0";
      this.breadcrumbsPanel.Location = new System.Drawing.Point(80, 151);
      this.breadcrumbsPanel.Name = "breadcrumbsPanel";
      this.breadcrumbsPanel.Size = new System.Drawing.Size(329, 32);
      this.breadcrumbsPanel.TabIndex = 5;
      this.breadcrumbsPanel.Transparent = true;
      // 
      // justificationsScrollableList
      // 
      this.justificationsScrollableList.AllowScrolling = false;
      this.justificationsScrollableList.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.NONE;
      this.justificationsScrollableList.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
      this.justificationsScrollableList.ColumnLabels = null;
      this.justificationsScrollableList.DefaultGroupContentAlignment = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
      this.justificationsScrollableList.DefaultGroupDateFormat = CommonUtilities.Localization.DateTimeFormat.empty;
      this.justificationsScrollableList.DefaultGroupFieldFormat = null;
      this.justificationsScrollableList.DefaultGroupFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.MEDIUM;
      this.justificationsScrollableList.DefaultGroupFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Lato_Heavy;
      this.justificationsScrollableList.GroupByField = "";
      this.justificationsScrollableList.HeaderFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.EXTREMELY_SMALL;
      this.justificationsScrollableList.HeaderFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Lato_Light;
      this.justificationsScrollableList.HeaderHexForeColor = null;
      this.justificationsScrollableList.HexBackColor = "#C0-C0-C0";
      this.justificationsScrollableList.HexBorderColor = "#A0-A0-A0";
      this.justificationsScrollableList.Location = new System.Drawing.Point(3, 189);
      this.justificationsScrollableList.Name = "justificationsScrollableList";
      this.justificationsScrollableList.ScrollMode = ZTGraphicLib.Controls.ZTScrollableList.ScrollType.PAGE_BY_ITEM;
      this.justificationsScrollableList.ShowHeader = false;
      this.justificationsScrollableList.Size = new System.Drawing.Size(439, 352);
      this.justificationsScrollableList.TabIndex = 6;
      this.justificationsScrollableList.Transparent = true;
      this.justificationsScrollableList.ItemClicked += new ZTGraphicLib.Controls.ZTScrollableList.ItemClickEventHandler(this.justificationsScrollableList_ItemClicked);
      // 
      // HRWJustificationListUI
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.justificationsScrollableList);
      this.Controls.Add(this.breadcrumbsPanel);
      this.Name = "HRWJustificationListUI";
      this.Controls.SetChildIndex(this.headerCtrl, 0);
      this.Controls.SetChildIndex(this.lblWindowTitle, 0);
      this.Controls.SetChildIndex(this.breadcrumbsPanel, 0);
      this.Controls.SetChildIndex(this.justificationsScrollableList, 0);
      this.headerCtrl.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// The breadcrumbs panel control
    /// </summary>
    private ZTGraphicLib.BaseControls.Controls.ZTBreadcrumbsPanel breadcrumbsPanel;
    /// <summary>
    /// The justifications data management
    /// </summary>
    private ZTGraphicLib.Controls.ZTScrollableList justificationsScrollableList;
    /// <summary>
    /// The transaction with selected day data
    /// </summary>
    private Interfaces.HRW.Classes.HRWTransaction transaction;

  }
}
