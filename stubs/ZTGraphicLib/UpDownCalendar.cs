// Stand-in for the maker's touch pickers: number and string up/down selectors, the month calendar
// with marked days, and the breadcrumbs (step dots) panel.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonUtilities;

namespace ZTGraphicLib.Controls
{
    /// <summary>Up/down selector: the top third steps up, the bottom third steps down.</summary>
    public abstract class ZTUpDownBase : ZTUserControlBase
    {
        protected ZTUpDownBase()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        protected abstract string DisplayedValue { get; }

        protected abstract void Step(int direction);

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Y < Height / 3)
            {
                Step(1);
            }
            else if (e.Y > Height * 2 / 3)
            {
                Step(-1);
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Brush brush = new SolidBrush(ForeColor))
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                int third = Height / 3;
                e.Graphics.DrawString("\u25B2", Font, brush, new Rectangle(0, 0, Width, third), center);
                e.Graphics.DrawString(DisplayedValue, Font, brush, new Rectangle(0, third, Width, third), center);
                e.Graphics.DrawString("\u25BC", Font, brush, new Rectangle(0, 2 * third, Width, third), center);
            }
        }
    }

    public class ZTNumericUpDown : ZTUpDownBase
    {
        private int value;

        public int MinValue { get; set; }

        public int MaxValue { get; set; } = 100;

        public int Increment { get; set; } = 1;

        /// <summary>Going past a limit continues from the other limit.</summary>
        public bool RestartOnLimit { get; set; }

        public string Format { get; set; } = "0";

        public int Value
        {
            get { return value; }
            set { this.value = Math.Max(MinValue, Math.Min(MaxValue, value)); Invalidate(); }
        }

        protected override string DisplayedValue
        {
            get { return value.ToString(Format); }
        }

        protected override void Step(int direction)
        {
            int next = value + direction * Increment;
            if (next > MaxValue)
            {
                next = RestartOnLimit ? MinValue : MaxValue;
            }
            else if (next < MinValue)
            {
                next = RestartOnLimit ? MaxValue : MinValue;
            }
            Value = next;
        }
    }

    public class ZTStringsUpDown : ZTUpDownBase
    {
        private string[] scrollableValues = new string[0];
        private int index;

        public string[] ScrollableValues
        {
            get { return scrollableValues; }
            set { scrollableValues = value ?? new string[0]; index = 0; Invalidate(); }
        }

        public string Value
        {
            get { return scrollableValues.Length > 0 ? scrollableValues[index] : string.Empty; }
            set { index = Math.Max(0, Array.IndexOf(scrollableValues, value)); Invalidate(); }
        }

        protected override string DisplayedValue
        {
            get { return Value; }
        }

        protected override void Step(int direction)
        {
            if (scrollableValues.Length > 0)
            {
                index = (index + direction + scrollableValues.Length) % scrollableValues.Length;
            }
        }
    }

    public class CalendarDataClickedEventArgs : EventArgs
    {
        public CalendarDataClickedEventArgs(DateTime selectedDate)
        {
            SelectedDate = selectedDate;
        }

        public DateTime SelectedDate { get; private set; }
    }

    /// <summary>Month grid (weeks from Monday); marked days are highlighted, a valid day raises DataClicked.</summary>
    public class ZTCalendar : ZTUserControlBase
    {
        public delegate void CalendarDataClickedEventHandler(object sender, CalendarDataClickedEventArgs e);

        public event CalendarDataClickedEventHandler DataClicked;

        private readonly HashSet<DateTime> markedDays = new HashSet<DateTime>();
        private YearMonth currentYearMonth = YearMonth.Current;

        public ZTCalendar()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        public DateTime MinValidDate { get; set; } = DateTime.MinValue;

        public DateTime MaxValidDate { get; set; } = DateTime.MaxValue;

        public YearMonth CurrentYearMonth
        {
            get { return currentYearMonth; }
            set { currentYearMonth = value; Invalidate(); }
        }

        public void AddMarkedDay(DateTime day)
        {
            markedDays.Add(day.Date);
            Invalidate();
        }

        public void AddMarkedDays(IEnumerable<DateTime> days)
        {
            foreach (DateTime day in days)
            {
                markedDays.Add(day.Date);
            }
            Invalidate();
        }

        public void ClearMarkedDays()
        {
            markedDays.Clear();
            Invalidate();
        }

        private int Offset
        {
            get { return ((int)currentYearMonth.FirstDay.DayOfWeek + 6) % 7; }
        }

        private Rectangle Cell(int index)
        {
            int width = Width / 7;
            int height = Height / 6;
            return new Rectangle(index % 7 * width, index / 7 * height, width, height);
        }

        private bool IsValid(DateTime day)
        {
            return day.Date >= MinValidDate.Date && day.Date <= MaxValidDate.Date;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DateTime first = currentYearMonth.FirstDay;
            int days = DateTime.DaysInMonth(first.Year, first.Month);
            using (Brush text = new SolidBrush(ForeColor))
            using (Brush disabled = new SolidBrush(Color.DarkGray))
            using (Brush mark = new SolidBrush(Color.FromArgb(0xFF, 0xA5, 0x00)))
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                for (int day = 1; day <= days; day++)
                {
                    DateTime date = first.AddDays(day - 1);
                    Rectangle cell = Cell(Offset + day - 1);
                    if (markedDays.Contains(date))
                    {
                        e.Graphics.FillEllipse(mark, Rectangle.Inflate(cell, -4, -4));
                    }
                    e.Graphics.DrawString(day.ToString(), Font, IsValid(date) ? text : disabled, cell, center);
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int width = Math.Max(1, Width / 7);
            int height = Math.Max(1, Height / 6);
            int day = e.Y / height * 7 + e.X / width - Offset + 1;
            DateTime first = currentYearMonth.FirstDay;
            if (day >= 1 && day <= DateTime.DaysInMonth(first.Year, first.Month) && IsValid(first.AddDays(day - 1)))
            {
                DataClicked?.Invoke(this, new CalendarDataClickedEventArgs(first.AddDays(day - 1)));
            }
        }
    }

    /// <summary>A text label whose text is looked up by StringSection/StringKey, the designer text as default.</summary>
    public class ZTLocalizedLabel : ZTControlText
    {
        public string StringKey { get; set; }

        public string StringSection { get; set; }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Translate();
        }

        public void Translate()
        {
            if (!string.IsNullOrEmpty(StringKey))
            {
                Text = CommonUtilities.Localization.Localize.GetStringLocalized(StringSection, StringKey, Text);
            }
        }
    }
}

namespace ZTGraphicLib.BaseControls.Controls
{
    /// <summary>Row of step dots: the steps up to the current one are filled.</summary>
    public class ZTBreadcrumbsPanel : ZTGraphicLib.Controls.ZTUserControlBase
    {
        private int current;
        private int total;

        public ZTBreadcrumbsPanel()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        public void ShowBreadcrumbs(int currentStep, int totalSteps)
        {
            current = currentStep;
            total = totalSteps;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (total <= 0)
            {
                return;
            }
            int size = Math.Min(Height - 4, Width / (total * 2));
            int step = Width / total;
            using (Brush done = new SolidBrush(ForeColor))
            using (Pen todo = new Pen(ForeColor))
            {
                for (int i = 0; i < total; i++)
                {
                    Rectangle dot = new Rectangle(i * step + (step - size) / 2, (Height - size) / 2, size, size);
                    if (i < current)
                    {
                        e.Graphics.FillEllipse(done, dot);
                    }
                    else
                    {
                        e.Graphics.DrawEllipse(todo, dot);
                    }
                }
            }
        }
    }
}
