/*
 * A borderless modal form that can close itself after a countdown and reports its outcome as a
 * ZTDialogResult. ShowDialog(owner, timeout) starts a CountdownTimer when the timeout is positive,
 * disables the owner, and blocks in the base modal loop. When that loop returns, it unhooks and
 * drops the timer, then either resumes the owner or calls its GenerateTimeout. The timer's finish
 * handler sets the timeout flag and closes the form, which ends the modal loop. Derived forms can
 * call RefreshTimeout to restart a running countdown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZTGraphicLib;
using ZTUtilities.Timers;

namespace IxmeTia.HostApplication
{
   public class ZTDialogBox : ZTGraphicLib.Controls.ZTFormBase
   {
      /// <summary>
      /// Exists only while ShowDialog runs with a positive timeout and is null otherwise, which is
      /// why StopTimeout and RefreshTimeout check it first.
      /// </summary>
      private ZTUtilities.Timers.CountdownTimer closeTimer;

      /// <summary>
      /// Set only by the countdown handler and never cleared in this class.
      /// </summary>
      private bool _timeoutOccured;

      private System.ComponentModel.IContainer components;

      public bool TimeoutOccured
      {
         get
         {
            return _timeoutOccured;
         }
      }

      /// <summary>
      /// Costruttore della finestra
      /// </summary>
      public ZTDialogBox()
      {
         InitializeComponent();
      }

      /// <summary>
      /// The flag is set before Close, so when base.ShowDialog returns in ShowDialog,
      /// TimeoutOccured already reads true.
      /// </summary>
      private void closeTimer_CountdownFinish(object sender, EventArgs e)
      {
         StopTimeout();

         _timeoutOccured = true;
         this.Close();
      }

      protected void StopTimeout()
      {
         if (closeTimer != null)
            closeTimer.ForceStop();
      }

      protected void RefreshTimeout()
      {
         if (closeTimer != null)
            closeTimer.Retrigger();
      }

      /// <summary>
      /// A timeout of 0 or less runs the dialog with no timer. The result is TimeoutOccoured if the
      /// countdown closed the form, PositiveResponse for OK or Yes, and NegativeResponse for
      /// anything else, such as Cancel or No.
      /// </summary>
      public ZTDialogResult ShowDialog(ZTBaseWindow owner, int timeout)
      {
         if (timeout > 0)
         {
            closeTimer = new CountdownTimer(timeout);
            closeTimer.CountdownFinish += new EventHandler(closeTimer_CountdownFinish);
            closeTimer.Start();
         }

         // The owner is disabled before the modal loop and restored afterwards; a null owner skips
         // both steps.
         if (owner != null)
            owner.DisableWindow();
         
         DialogResult dr = default(DialogResult);
         dr = base.ShowDialog();

         if (closeTimer != null)
         {
            // The handler is detached before the timer is dropped, so the next ShowDialog call
            // starts with a fresh timer and no leftover subscription.
            closeTimer.CountdownFinish -= new EventHandler(closeTimer_CountdownFinish);
            StopTimeout();
            closeTimer = null;
         }

         if (owner != null)
         {
            if (this.TimeoutOccured)
               owner.GenerateTimeout();
            else
               owner.ResumeWindow();
         }

         // Timeout is checked before dr, so a form closed by the timer reports a timeout whatever
         // DialogResult the close left behind.
         if(this.TimeoutOccured)
            return ZTDialogResult.TimeoutOccoured;

         if (dr == DialogResult.OK)
            return ZTDialogResult.PositiveResponse;
         if (dr == DialogResult.Yes)
            return ZTDialogResult.PositiveResponse;
         
         return ZTDialogResult.NegativeResponse;
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && this.components != null)
         {
            this.components.Dispose();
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
         base.SuspendLayout();
         //
         //SkinnableDialogBox
         //
         this.AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         this.AutoScroll = true;
         this.ClientSize = new System.Drawing.Size(638, 455);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
         this.Name = "ZTDialogBox";
         this.Text = "ZTDialogBox";
         base.ResumeLayout(false);

      }
      #endregion
   }
}
