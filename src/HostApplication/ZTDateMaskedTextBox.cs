/*
 * A text control that shows a date and opens a date picker when clicked. Format maps the control's
 * own enum onto a localization format. Setting Day re-renders Text with that format unless
 * UseCustomFormat is set. After a click, a different chosen day first raises ValueChanged, and a
 * handler can set Cancel to keep the old day. Set Format before Day, because Day renders with
 * whatever localized format is stored at that moment.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using ZTGraphicLib.GraphicsObjects;
using ZTGraphicLib.Controls;

using ZTUtilities;
using ZTUtilities.Logging;

namespace IxmeTia.HostApplication
{
   public class ZTDateMaskedTextBox : ZTControlText
   {
      /// <summary>
      /// Backing delegate for ValueChanged. It stays null until someone subscribes, which is why
      /// OnValueChanged checks it.
      /// </summary>
      private ValueChangedEventHandler _valueChanged;

      public enum DateFormat
      {
         DateShort,
         DateLong1,
         DateLong2,
         DateLong3,
         DateLong4,
         MonthShort,
         MonthLong1,
         MonthLong2,
      }
      #region Events
      public delegate void ValueChangedEventHandler(DateValueChangedEventArgs ea);
      public event ValueChangedEventHandler ValueChanged
      {
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         add
         {
            _valueChanged += value;
         }
         [MethodImplAttribute(MethodImplOptions.Synchronized)]
         remove
         {
            _valueChanged -= value;
         }
      }
      #endregion

      #region Properties

      private DateFormat _format;
      public DateFormat Format
      {
         get 
         { 
            return _format; 
         }
         set 
         {
            _format = value;
            // Only stores the mapping and does not refresh Text, so a new format shows on the next
            // Day assignment. DateLong1 and DateLong2 both map to the same long format, and values
            // outside the enum fall back to DateShort.
            switch (_format)
            {
               case DateFormat.DateShort: _localizedFormat = CommonUtilities.Localization.DateTimeFormat.DateShort; break;
               case DateFormat.DateLong1: _localizedFormat = CommonUtilities.Localization.DateTimeFormat.DateLong; break;
               case DateFormat.DateLong2: _localizedFormat = CommonUtilities.Localization.DateTimeFormat.DateLong; break;
               case DateFormat.DateLong3: _localizedFormat = CommonUtilities.Localization.DateTimeFormat.DateLong3; break;
               case DateFormat.DateLong4: _localizedFormat = CommonUtilities.Localization.DateTimeFormat.DateLong4; break;
               case DateFormat.MonthShort: _localizedFormat = CommonUtilities.Localization.DateTimeFormat.MonthShort; break;
               case DateFormat.MonthLong1: _localizedFormat = CommonUtilities.Localization.DateTimeFormat.MonthLong; break;
               case DateFormat.MonthLong2: _localizedFormat = CommonUtilities.Localization.DateTimeFormat.MonthLong2; break;
               default: _localizedFormat = CommonUtilities.Localization.DateTimeFormat.DateShort; break;
            }
         }
      }

      private CommonUtilities.Localization.DateTimeFormat _localizedFormat;
      
      /// <summary>
      /// When true, setting Day stores the date but leaves Text untouched.
      /// </summary>
      private bool _useCustomFormat;
      public bool UseCustomFormat
      {
         get 
         { 
            return _useCustomFormat; 
         }
         set 
         { 
            _useCustomFormat = value; 
         }
      }

      /// <summary>
      /// Read only by Day's design-time branch.
      /// </summary>
      private string _customFormat;
      public string CustomFormat
      {
         get 
         { 
            return _customFormat; 
         }
         set 
         { 
            _customFormat = value; 
         }
      }

      private DateTime _day;
      public DateTime Day
      {
         get 
         { 
            return _day; 
         }
         set 
         {
            _day = value;
            // At run time the localized format is used. In the designer, _customFormat is used
            // instead. For example, with CustomFormat "dd/MM" and Day set to the fifth of March,
            // the designer shows "05/03".
            if (!_useCustomFormat)
            {
               if (!Utility.IsDesignTime)
               {
                  this.Text = CommonUtilities.Localization.Localize.GetLocalizedDateTime(_day, _localizedFormat);
               }
               else
               {
                  this.Text = _day.ToString(_customFormat);
               }
            }
         }
      }

      /// <summary>
      /// Supplies the picker's parent window and timeout. A null owner passes a timeout of 0.
      /// </summary>
      private ZTBaseWindow _owner;
      public ZTBaseWindow Owner
      {
         get
         {
            return _owner;
         }
         set
         {
            _owner = value;
         }
      }

      #endregion
      
      #region Constructors and logic

      public ZTDateMaskedTextBox()
      {
         InitializeComponent();
         // In the designer Day keeps its default value and Text is left alone. At run time the
         // control starts on today.
         if (!Utility.IsDesignTime)
         {
            Day = DateTime.Today;
         }
         
         DisplayStyle = DisplayStyles.PressDown;
         this.Click += new EventHandler(ZTDateMaskedTextBox_Click);
      }

      /// <summary>
      /// Handlers run synchronously, so any Cancel they set is visible to the click handler as soon
      /// as this returns.
      /// </summary>
      protected void OnValueChanged(DateValueChangedEventArgs ea)
      {
         if (_valueChanged != null)
         {
            _valueChanged(ea);
         }
      }



      #endregion

      #region Methods

      /// <summary>
      /// A timeout leaves the day unchanged. Any other dialog result is treated as a choice, and
      /// choosing the same day raises no event. An ObjectDisposedException raised during this flow
      /// is logged silently instead of propagating.
      /// </summary>
      private void ZTDateMaskedTextBox_Click(object sender, EventArgs e)
      {
         try
         {
            ZTDatePicker picker = new ZTDatePicker(_day);
            ZTDialogResult result = picker.ShowDialog(_owner, _owner == null ? 0 : _owner.Timeout);
            if (result == ZTDialogResult.TimeoutOccoured)
            {
               return;
            }

            if (_day != picker.SelectedDay)
            {
               // The old value comes from Day before the change, so handlers see both dates while
               // the control still shows the old one.
               DateValueChangedEventArgs newArgs = new DateValueChangedEventArgs(this.Day, picker.SelectedDay);
               OnValueChanged(newArgs);
               if (!newArgs.Cancel)
               {
                  this.Day = picker.SelectedDay;
               }
            }
         }
         catch (ObjectDisposedException excp)
         {
            LogWriter.WriteLogEntrySilentException(excp);
         }
      }

      #endregion

      #region Member data

      private System.ComponentModel.IContainer components = null;
      #endregion

      #region Designer stuff
      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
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
         components = new System.ComponentModel.Container();
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      }
      #endregion
      #endregion

   }

   /// <summary>
   /// Carries the old and new day to ValueChanged handlers. Cancel starts false and is the only
   /// writable member.
   /// </summary>
   public class DateValueChangedEventArgs : EventArgs
   {
      #region Properties
      private DateTime _oldValue;
      public DateTime OldValue
      {
         get
         {
            return _oldValue;
         }
      }

      private DateTime _newValue;
      public DateTime NewValue
      {
         get
         {
            return _newValue;
         }
      }

      private bool _cancel;
      public bool Cancel
      {
         get
         {
            return _cancel;
         }
         set
         {
            _cancel = value;
         }
      }
      #endregion

      public DateValueChangedEventArgs(DateTime oldValue, DateTime newValue)
         : base()
      {
         _cancel = false;
         _oldValue = oldValue;
         _newValue = newValue;
      }
   }
}
