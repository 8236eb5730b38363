/*
 * Fetches every reason record through the database wrapper, shows each one in a scrollable list
 * and opens the main window when the user picks a reason or presses a header button. ProcessData
 * fills the list between StartWait and StopWait and keeps the fetched reasons in a field. Clicking
 * a list item passes that item's Reason to the main window, while the header button opens it with
 * no reason. Translate sets the localized window title.
 */
namespace IxmeTia.Applications.TandA
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using ZTGraphicLib.Controls;
	using ZTTransactions.Classes;
	using IxmeTia.Interfaces.TandA.ClassDBWrappers;
	using IxmeTia.HostApplication;
	using IxmeTia.Applications.TandA.Reasons;
	
	public class TandAReasonsUI: IxmeTia.HostApplication.ZTBaseWindow
	{		
		#region Fields

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// A control for listing reasons
		/// </summary>
		private ZTScrollableList reasonsScrollableList;
		
		/// <summary>
		/// List of reasons 
		/// </summary>
		private System.Collections.Generic.List<Reason> reasons;
		
		#endregion

		#region Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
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
			this.reasonsScrollableList = new ZTGraphicLib.Controls.ZTScrollableList();
			this.headerCtrl.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnHeaderDx2
			// 
			this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
			// 
			// lblWindowTitle
			// 
			this.lblWindowTitle.HexForeColor = "#54-54-54";
			this.lblWindowTitle.Size = new System.Drawing.Size(465, 65);
			this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
			this.lblWindowTitle.Visible = true;
			// 
			// headerCtrl
			// 
			this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
			// 
			// reasonsScrollableList
			// 
			this.reasonsScrollableList.AllowScrolling = false;
			this.reasonsScrollableList.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
			this.reasonsScrollableList.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
			this.reasonsScrollableList.ColumnLabels = null;
			this.reasonsScrollableList.DefaultGroupDateFormat = CommonUtilities.Localization.DateTimeFormat.Custom;
			this.reasonsScrollableList.DefaultGroupFieldFormat = null;
			this.reasonsScrollableList.DefaultGroupContentAlignment = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
			this.reasonsScrollableList.DefaultGroupFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Tiny_12;
			this.reasonsScrollableList.DefaultGroupFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Default;
			this.reasonsScrollableList.GroupByField = "";
			this.reasonsScrollableList.HeaderFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Normal_Bold_20;
			this.reasonsScrollableList.HeaderFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Default_Bold;
			this.reasonsScrollableList.HeaderHexForeColor = null;
			this.reasonsScrollableList.HexBackColor = "#C0-C0-C0";
			this.reasonsScrollableList.HexBorderColor = "#A0-A0-A0";
			this.reasonsScrollableList.Location = new System.Drawing.Point(25, 184);
			this.reasonsScrollableList.Name = "reasonsScrollableList";
			this.reasonsScrollableList.ScrollMode = ZTGraphicLib.Controls.ZTScrollableList.ScrollType.WholeItem;
			this.reasonsScrollableList.ShowHeader = false;
			this.reasonsScrollableList.Size = new System.Drawing.Size(413, 352);
			this.reasonsScrollableList.TabIndex = 3;
			this.reasonsScrollableList.Transparent = true;
			this.reasonsScrollableList.ItemClicked += new ZTGraphicLib.Controls.ZTScrollableList.ItemClickEventHandler(this.reasonsScrollableList_ItemClicked);
			// 
			// TandAReasonsUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.reasonsScrollableList);
			this.Name = "TandAReasonsUI";
			this.Size = new System.Drawing.Size(468, 713);
			this.Controls.SetChildIndex(this.reasonsScrollableList, 0);
			this.Controls.SetChildIndex(this.headerCtrl, 0);
			this.Controls.SetChildIndex(this.lblWindowTitle, 0);
			this.headerCtrl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>
		/// Constructor
		/// </summary>
		public TandAReasonsUI()
		{
			// Required designer code
            InitializeComponent();
		}
		
		/// <summary>
		/// The base window gets the application name and the language before InitializeComponent
		/// builds the controls.
		/// </summary>
		public TandAReasonsUI(string language)
			: base("TandA", language)
		{
			// Required designer code
            InitializeComponent();
		}

		public override void Translate()
		{
			base.Translate();
			
			// Set the localized strings.
			lblWindowTitle.Text = GetApplicationStringLocalized("reasons", "Reasons");
		}

		#region Control Event Handlers

		private void reasonsScrollableList_ItemClicked(ZTScrollableList sender, DataObjectEventArgs e)
		{
			if (e.DataObject != null)
			{
				// The as cast gives null for any other type, so such an item still opens the main
				// window, with a null reason.
				Reason reason = e.DataObject as Reason;
				this.RequestNewWindow(typeof(TandAMainUI), string.Empty, reason);
			}
		}

		private void btnHeaderDx2_Click(object sender, System.EventArgs e)
		{
			// Load the main UI
			this.RequestNewWindow(typeof(TandAMainUI), string.Empty);
		}

		#endregion

		/// <summary>
		/// Loads the reasons into the list
		/// </summary>
		public override bool ProcessData()
		{
			this.StartWait(false);

			// get Reasons
			reasons = ReasonsDbWrapper.GetAllBy(string.Empty);
			// Each Reason is shown as one TandAReasonItem, taken from an array copy of the reasons
			// list.
			reasonsScrollableList.LoadData(typeof(TandAReasonItem), reasons.ToArray());

			this.StopWait();

			// Returns true whenever the load completes.
			return true;			
		}
		#endregion
	}	
}
