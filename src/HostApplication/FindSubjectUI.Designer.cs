namespace IxmeTia.HostApplication
{
	partial class FindSubjectUI
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.pnlSoftKeyboard = new System.Windows.Forms.Panel();
			this.dgSubject = new System.Windows.Forms.DataGrid();
			this.pnlEditBox = new System.Windows.Forms.Panel();
			this.txtBoxDataEnter = new System.Windows.Forms.TextBox();
			this.headerCtrl.SuspendLayout();
			this.pnlEditBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnHeaderSx
			// 
			this.btnHeaderSx.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
			// 
			// btnHeaderDx2
			// 
			this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
			// 
			// lblWindowTitle
			// 
			this.lblWindowTitle.HexBackColor = "#F3-F3-F3";
			this.lblWindowTitle.HexForeColor = "#54-54-54";
			this.lblWindowTitle.Text = "please wait ...";
			this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
			// 
			// headerCtrl
			// 
			this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
			// 
			// pnlSoftKeyboard
			// 
			this.pnlSoftKeyboard.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlSoftKeyboard.Location = new System.Drawing.Point(0, 580);
			this.pnlSoftKeyboard.Name = "pnlSoftKeyboard";
			this.pnlSoftKeyboard.Size = new System.Drawing.Size(480, 220);
			// 
			// dgSubject
			// 
			this.dgSubject.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
			this.dgSubject.BackgroundColor = System.Drawing.Color.FromArgb(243, 243, 243);
			this.dgSubject.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgSubject.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.dgSubject.Location = new System.Drawing.Point(0, 0);
			this.dgSubject.Name = "dgSubject";
			this.dgSubject.RowHeadersVisible = false;
			this.dgSubject.Size = new System.Drawing.Size(480, 540);
			this.dgSubject.TabIndex = 9;
			this.dgSubject.CurrentCellChanged += new System.EventHandler(this.dgSubject_CurrentCellChanged);
			this.dgSubject.Click += new System.EventHandler(this.dgSubject_Click);
			// 
			// pnlEditBox
			// 
			this.pnlEditBox.Controls.Add(this.txtBoxDataEnter);
			this.pnlEditBox.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlEditBox.Location = new System.Drawing.Point(0, 540);
			this.pnlEditBox.Name = "pnlEditBox";
			this.pnlEditBox.Size = new System.Drawing.Size(480, 40);
			// 
			// txtBoxDataEnter
			// 
			this.txtBoxDataEnter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtBoxDataEnter.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
			this.txtBoxDataEnter.Location = new System.Drawing.Point(0, 0);
			this.txtBoxDataEnter.Name = "txtBoxDataEnter";
			this.txtBoxDataEnter.Size = new System.Drawing.Size(480, 39);
			this.txtBoxDataEnter.TabIndex = 0;
			this.txtBoxDataEnter.WordWrap = false;
			this.txtBoxDataEnter.TextChanged += new System.EventHandler(this.txtBoxDataEnter_TextChanged);
			this.txtBoxDataEnter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxDataEnter_KeyDown);
			// 
			// FindSubjectUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
			this.Controls.Add(this.dgSubject);
			this.Controls.Add(this.pnlEditBox);
			this.Controls.Add(this.pnlSoftKeyboard);
			this.Name = "FindSubjectUI";
			this.Closing += new System.EventHandler(this.FindSubjectUI_Closing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FindSubjectUI_KeyDown);
			this.Controls.SetChildIndex(this.pnlSoftKeyboard, 0);
			this.Controls.SetChildIndex(this.headerCtrl, 0);
			this.Controls.SetChildIndex(this.lblWindowTitle, 0);
			this.Controls.SetChildIndex(this.pnlEditBox, 0);
			this.Controls.SetChildIndex(this.dgSubject, 0);
			this.headerCtrl.ResumeLayout(false);
			this.pnlEditBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel pnlSoftKeyboard;
		private System.Windows.Forms.DataGrid dgSubject;
		private System.Windows.Forms.Panel pnlEditBox;
		private System.Windows.Forms.TextBox txtBoxDataEnter;
	}
}
