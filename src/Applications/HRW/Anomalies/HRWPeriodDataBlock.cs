/*
 * Shows a block of date, time and quantity inputs for one request type and keeps them consistent
 * while the user edits. SetControlBehaviour stores the behaviour and type id for that type, shows
 * only the fields the behaviour enables and picks each label's text. The ValueChanged handlers
 * read that stored state to cancel out-of-order edits or push the paired field along, so
 * SetControlBehaviour must run before any edit or FillDataEntry call. SetStartValues loads a
 * JustifyDataEntry into every input, and FillDataEntry writes back only the enabled fields. Each
 * handler ends by raising OnClick with its event args.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using CommonUtilities.OS;

using IxmeTia.HostApplication;
using IxmeTia.Interfaces.HRW.Classes;
using ZTGraphicLib.Controls;

namespace IxmeTia.Applications.HRW.Anomalies
{
    public partial class HRWPeriodDataBlock : ZTGraphicLib.Controls.ZTUserControlBase
    {
        /// <summary>
        /// Per-type field switches: 0 hides a field, and a nonzero value selects its label. For
        /// Qty, 1 shows the hours box and 2 shows the event-count box.
        /// </summary>
        private RequestWindowBehaviour behaviour;
        private ZTBaseWindow _owner;
        private HRWTypeID idType;
        
        /// <summary>
        /// Passes the owner window to the five masked date and time boxes; the event-quantity box
        /// does not receive it.
        /// </summary>
        public ZTBaseWindow Owner
        {
            get { return _owner; }
            set
        {
                _owner = value;
                dtpDateStart.Owner = _owner;
                dtpDateEnd.Owner = _owner;
                dtpTimeStart.Owner = _owner;
                dtpTimeEnd.Owner = _owner;
                dtpHoursQuantity.Owner = _owner;
            }
        }
        
        
        public HRWPeriodDataBlock()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// A label whose behaviour value has no matching branch below, such as DateEnd 2, keeps its
        /// existing Text, which starts as null.
        /// </summary>
        public void SetControlBehaviour(HRWTypeID typeId)
        {
            behaviour = HRWRequestTypes.GetBehaviourByRequestType(typeId);
            idType = typeId;

            lblDateStart.Visible   = behaviour.DateStart > 0;
            dtpDateStart.Visible   = behaviour.DateStart > 0;
            lblDateEnd.Visible     = behaviour.DateEnd > 0; 
            dtpDateEnd.Visible     = behaviour.DateEnd > 0;
            lblTimeStart.Visible   = behaviour.TimeStart > 0;
            dtpTimeStart.Visible   = behaviour.TimeStart > 0;
            lblTimeEnd.Visible     = behaviour.TimeEnd > 0;
            dtpTimeEnd.Visible     = behaviour.TimeEnd > 0;
            lblQuantity.Visible    = behaviour.Qty > 0;
            dtpHoursQuantity.Visible = behaviour.Qty == 1;
            dtpEventQuantity.Visible = behaviour.Qty == 2;
            
            if (behaviour.DateStart == 1)
            {
                lblDateStart.Text = CommonUtilities.Localization.Localize.GetStringLocalized("HRW", "dateFrom", "Effective date");
            }
            if (behaviour.DateStart == 2)
            {
                lblDateStart.Text = CommonUtilities.Localization.Localize.GetStringLocalized("HRW", "day", "Day");
            }

            if (behaviour.DateEnd == 1)
            {
                lblDateEnd.Text = CommonUtilities.Localization.Localize.GetStringLocalized("HRW", "dateTo", "End date");
            }
            
            if (behaviour.TimeStart == 1)
            {
                lblTimeStart.Text = CommonUtilities.Localization.Localize.GetStringLocalized("HRW", "hoursFrom", "From");
            }
            if (behaviour.TimeStart == 2)
            {
                lblTimeStart.Text = CommonUtilities.Localization.Localize.GetStringLocalized("HRW", "schedule", "Schedule");
            }
            
            if (behaviour.TimeEnd == 1)
            {
                lblTimeEnd.Text = CommonUtilities.Localization.Localize.GetStringLocalized("HRW", "hoursTo", "To");
            }
            
            if (behaviour.Qty == 1)
            {
                lblQuantity.Text = CommonUtilities.Localization.Localize.GetStringLocalized("HRW", "qtyHours", "Hours quantity");
            }
            if (behaviour.Qty == 2)
            {
                lblQuantity.Text = CommonUtilities.Localization.Localize.GetStringLocalized("HRW", "qtyEvent", "Event quantity");
            }
            
        }
        
        /// <summary>
        /// Rejects an end date before the start date, but only when the start field is shown.
        /// Example: start on the 10th and a new end on the 9th cancels the edit.
        /// </summary>
        void dtpDateEnd_ValueChanged(IxmeTia.HostApplication.DateValueChangedEventArgs e)
        {
            e.Cancel = behaviour.DateStart > 0 && dtpDateStart.Day > e.NewValue;
            OnClick(e);
        }
        
        /// <summary>
        /// Stamp types refuse any start date after today. Other types pull the end date up to the
        /// new start when it would fall behind, or always when no end field is shown. Example: end
        /// on the 5th and start set to the 8th moves the end to the 8th.
        /// </summary>
        void dtpDateStart_ValueChanged(IxmeTia.HostApplication.DateValueChangedEventArgs e)
        {
            switch (idType)
            {
                case HRWTypeID.HRWtype_Stamp:
                case HRWTypeID.HRWtype_Stamp_PreNot:
                case HRWTypeID.HRWtype_Stamp_PostNot:
                    if (e.NewValue > DateTime.Today)
                    {
                        e.Cancel = true;
                    }
                    break;
                default:
                    if (behaviour.DateEnd == 0 || e.NewValue > dtpDateEnd.Day)
                    {
                        dtpDateEnd.Day = e.NewValue;
                    }
                    break;
            }
            OnClick(e);
        }
        
        /// <summary>
        /// The check applies only when both dates are the same day and a start time is shown. The
        /// notice types cancel an end time later than the start, and all other types cancel one
        /// earlier. Example, default branch: start 09:00 and new end 08:30 is cancelled. Example,
        /// PreNot: start 09:00 and new end 10:00 is cancelled.
        /// </summary>
        void dtpTimeEnd_ValueChanged(IxmeTia.HostApplication.TimeValueChangedEventArgs e)
        {
            switch (idType)
            {
                case HRWTypeID.HRWtype_PreNot:
                case HRWTypeID.HRWtype_PostNot:
                case HRWTypeID.HRWtype_PeriodHours_PreNot:
                case HRWTypeID.HRWtype_PeriodHours_PostNot:
                    e.Cancel = dtpDateStart.Day == dtpDateEnd.Day && behaviour.TimeStart > 0 && dtpTimeStart.CurrentTime < e.NewValue;
                    break;
                case HRWTypeID.HRWtype_PeriodHours:
                case HRWTypeID.HRWtype_PeriodHours_Qty:
                default:
                    e.Cancel = dtpDateStart.Day == dtpDateEnd.Day && behaviour.TimeStart > 0 && dtpTimeStart.CurrentTime > e.NewValue;
                    break;
            }
            OnClick(e);
        }
        
        /// <summary>
        /// Mirrors the end-time rule by moving the end time instead of cancelling. Example, default
        /// branch on the same day: end 10:00 and start set to 11:00 makes the end 11:00.
        /// </summary>
        void dtpTimeStart_ValueChanged(IxmeTia.HostApplication.TimeValueChangedEventArgs e)
        {
            switch (idType)
            {
                case HRWTypeID.HRWtype_PreNot:
                case HRWTypeID.HRWtype_PostNot:
                case HRWTypeID.HRWtype_PeriodHours_PreNot:
                case HRWTypeID.HRWtype_PeriodHours_PostNot:
                    if (dtpDateStart.Day == dtpDateEnd.Day && behaviour.TimeEnd > 0 && dtpTimeEnd.CurrentTime > e.NewValue)
                    {
                        dtpTimeEnd.CurrentTime = e.NewValue;
                    }
                    break;
                case HRWTypeID.HRWtype_PeriodHours:
                case HRWTypeID.HRWtype_PeriodHours_Qty:
                default:
                    if (dtpDateStart.Day == dtpDateEnd.Day && behaviour.TimeEnd > 0 && dtpTimeEnd.CurrentTime < e.NewValue)
                    {
                        dtpTimeEnd.CurrentTime = e.NewValue;
                    }
                    break;
            }
            OnClick(e);
        }
        
        /// <summary>
        /// Return closes the on-screen keyboard through Sip.HideSip.
        /// </summary>
        void dtpEventQuantity_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Sip.HideSip();
            }
            OnClick(e);
        }
        
        /// <summary>
        /// Loads every input whether or not it is shown. The quantity is written with
        /// current-culture ToString, so 12.5 may appear as "12,5".
        /// </summary>
        public void SetStartValues(JustifyDataEntry dataEntry)
        {
            dtpDateStart.Day        = dataEntry.DateStart;
            dtpDateEnd.Day          = dataEntry.DateEnd;
            dtpTimeStart.CurrentTime= dataEntry.TimeStart;
            dtpTimeEnd.CurrentTime  = dataEntry.TimeEnd;
            dtpHoursQuantity.CurrentTime = dataEntry.HoursQuantity;
            dtpEventQuantity.Text   = dataEntry.Quantity.ToString();
        }
        
        /// <summary>
        /// Hidden fields leave the record's values unchanged, except DateEnd, which copies
        /// DateStart when no end field is shown.
        /// </summary>
        public void FillDataEntry(JustifyDataEntry data)
        {
            data.DateStart  = dtpDateStart.Day;
            
            if (behaviour.DateEnd > 0)
            {
                data.DateEnd = dtpDateEnd.Day;
            }
            else
            {
                data.DateEnd = data.DateStart;
            }
            
            if (behaviour.TimeStart > 0)
            {
                data.TimeStart = dtpTimeStart.CurrentTime;
            }
            if (behaviour.TimeEnd > 0)
            {
                data.TimeEnd    = dtpTimeEnd.CurrentTime;
            }
            
            if (behaviour.Qty == 1)
            {
                data.HoursQuantity = dtpHoursQuantity.CurrentTime;
            }
            if (behaviour.Qty == 2)
            {
                // The field's pattern also allows a comma separator, e.g. "12,5"; it is read as the
                // decimal point. Empty or unparsable text leaves the quantity as it was in the record.
                double qty;
                if (Double.TryParse(dtpEventQuantity.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out qty))
                {
                    data.Quantity   = qty;
                }
            }
        }
        
        /// <summary>
        /// Checks only the event-quantity box against its pattern, whether or not that box is
        /// visible.
        /// </summary>
        public bool Validate()
        {
            return dtpEventQuantity.Validate();
        }
    }
}
