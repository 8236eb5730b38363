// Stand-in for the maker's scrollable list: holds one item control per data object (optionally
// under group headers), stacks and scrolls them, and raises click events with the data object.
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CommonUtilities.Localization;
using ZTGraphicLib.GraphicsObjects;

namespace ZTGraphicLib.Controls
{
    public class DataObjectEventArgs : EventArgs
    {
        public DataObjectEventArgs(object dataObject)
        {
            DataObject = dataObject;
        }

        public object DataObject { get; private set; }
    }

    /// <summary>Base of list data objects that have no row of their own.</summary>
    public class ZTInvisibleListItem
    {
    }

    /// <summary>A row of the list; the derived rows fill themselves in OnLoadData.</summary>
    public class ZTScrollableListItem : ZTUserControlBase
    {
        public delegate void LoadDataEventHandler(ZTScrollableListItem sender, DataObjectEventArgs e);

        public event LoadDataEventHandler OnLoadData;
        public event EventHandler OnClearData;

        public object DataObject { get; private set; }

        /// <summary>True for the row chosen with the keys; the row is loaded again when it changes.</summary>
        public bool isSelected { get; internal set; }

        public void LoadData(object dataObject)
        {
            DataObject = dataObject;
            OnLoadData?.Invoke(this, new DataObjectEventArgs(dataObject));
        }

        public void ClearData()
        {
            DataObject = null;
            OnClearData?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A group header of the list, loaded with the first data object of its group.</summary>
    public class ZTScrollableListGroup : ZTUserControlBase
    {
        public delegate void LoadDataEventHandler(ZTScrollableListGroup sender, DataObjectEventArgs e);

        public event LoadDataEventHandler OnLoadData;
        public event EventHandler OnClearData;

        public object DataObject { get; private set; }

        public void LoadData(object dataObject)
        {
            DataObject = dataObject;
            OnLoadData?.Invoke(this, new DataObjectEventArgs(dataObject));
        }

        public void ClearData()
        {
            DataObject = null;
            OnClearData?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ZTScrollableList : ZTUserControlBase
    {
        public enum ScrollType
        {
            Automatic,
            BothScrollBarAlwaysVisible,
            ByFixedPages,
            Dragging,
            EntireItem,
            HighOnTopLowOnEnd,
            NO_SCROLL,
            OneRow,
            PAGE_BY_ITEM,
            Page,
            Paged,
            Picture,
            SingleItemMode,
            Smooth,
            TouchUpDown,
            VERTICAL,
            Vertical,
            VerticalScroll,
            VerticalScrollBarOnQuarters,
            WholeItem,
        }

        public delegate void ItemClickEventHandler(ZTScrollableList sender, DataObjectEventArgs e);
        public delegate void GroupClickEventHandler(ZTScrollableList sender, DataObjectEventArgs e);

        public event ItemClickEventHandler ItemClicked;
        public event GroupClickEventHandler GroupClicked;

        private ScrollType scrollMode = ScrollType.Automatic;
        private readonly Panel header = new Panel();
        private readonly Panel rows = new Panel();
        private int dragY;
        private bool dragged;

        public ZTScrollableList()
        {
            header.Dock = DockStyle.Top;
            header.Height = 30;
            header.Visible = false;
            header.Paint += Header_Paint;
            rows.Dock = DockStyle.Fill;
            rows.AutoScroll = true;
            rows.BackColor = Color.Transparent;
            // The wheel moves a list with no scroll bar too; a scroll bar's list scrolls by itself.
            rows.MouseWheel += (s, e) => { if (!rows.AutoScroll) ScrollRows(e.Delta); };
            Controls.Add(rows);
            Controls.Add(header);
        }

        /// <summary>NO_SCROLL shows no scroll bar; the rows still move by dragging and the wheel.</summary>
        public ScrollType ScrollMode
        {
            get { return scrollMode; }
            set { scrollMode = value; rows.AutoScroll = value != ScrollType.NO_SCROLL; }
        }

        /// <summary>Name of the data objects' property whose value changes start a new group.</summary>
        public string GroupByField { get; set; }

        /// <summary>Format of a default group header: "{0}" is the field value, or its "|"-separated parts.</summary>
        public string DefaultGroupFieldFormat { get; set; }

        public DateTimeFormat DefaultGroupDateFormat { get; set; }

        public ZTControlText.ContentAlignment DefaultGroupContentAlignment { get; set; } = ZTControlText.ContentAlignment.MiddleLeft;

        public FontDimension DefaultGroupFontDimension { get; set; } = FontDimension.Medium;

        public ZTControlText.FontName DefaultGroupFontName { get; set; } = ZTControlText.FontName.Arial;

        public bool ShowHeader
        {
            get { return header.Visible; }
            set { header.Visible = value; }
        }

        public string[] ColumnLabels { get; set; }

        public FontDimension HeaderFontDimension { get; set; } = FontDimension.Medium;

        public ZTControlText.FontName HeaderFontName { get; set; } = ZTControlText.FontName.Arial;

        public string HeaderHexForeColor { get; set; }

        public void LoadData(Type itemType, object[] data)
        {
            LoadData(itemType, null, data);
        }

        /// <summary>Replaces the rows with one itemType row per data object; with GroupByField set, a
        /// groupType header (or a default text header) comes before each run of field values with the same header text.</summary>
        public void LoadData(Type itemType, Type groupType, object[] data)
        {
            ClearData();
            if (data == null)
            {
                return;
            }
            rows.SuspendLayout();
            int top = 0;
            bool first = true;
            object lastGroup = null;
            foreach (object dataObject in data)
            {
                if (!string.IsNullOrEmpty(GroupByField))
                {
                    object group = GroupValue(dataObject);
                    if (first || GroupText(group) != GroupText(lastGroup))
                    {
                        top += AddRow(CreateGroup(groupType, dataObject, group), dataObject, top, false);
                    }
                    lastGroup = group;
                }
                first = false;
                ZTScrollableListItem item = (ZTScrollableListItem)Activator.CreateInstance(itemType);
                AddRow(item, dataObject, top, true);
                item.ClearData();
                item.LoadData(dataObject);
                top += item.Height;
            }
            rows.ResumeLayout();
        }

        public void ClearData()
        {
            rows.AutoScrollPosition = Point.Empty;
            while (rows.Controls.Count > 0)
            {
                Control row = rows.Controls[0];
                (row as ZTScrollableListItem)?.ClearData();
                (row as ZTScrollableListGroup)?.ClearData();
                rows.Controls.RemoveAt(0);
                row.Dispose();
            }
        }

        /// <summary>Up and Down move the selected row (scrolled into view), Enter clicks it; Page keys scroll a page.</summary>
        public void HandleKeyDown(KeyEventArgs e)
        {
            System.Collections.Generic.List<ZTScrollableListItem> items = new System.Collections.Generic.List<ZTScrollableListItem>();
            foreach (Control row in rows.Controls)
            {
                if (row is ZTScrollableListItem)
                {
                    items.Add((ZTScrollableListItem)row);
                }
            }
            int selected = items.FindIndex(i => i.isSelected);
            switch (e.KeyCode)
            {
                case Keys.Up:
                    Select(items, selected, Math.Max(0, selected - 1));
                    break;
                case Keys.Down:
                    Select(items, selected, Math.Min(items.Count - 1, selected + 1));
                    break;
                case Keys.Enter:
                    if (selected >= 0)
                    {
                        ItemClicked?.Invoke(this, new DataObjectEventArgs(items[selected].DataObject));
                    }
                    break;
                case Keys.PageUp:
                    rows.AutoScrollPosition = new Point(0, Math.Max(0, -rows.AutoScrollPosition.Y - rows.ClientSize.Height));
                    break;
                case Keys.PageDown:
                    rows.AutoScrollPosition = new Point(0, -rows.AutoScrollPosition.Y + rows.ClientSize.Height);
                    break;
                default:
                    return;
            }
            e.Handled = true;
        }

        private void Select(System.Collections.Generic.List<ZTScrollableListItem> items, int from, int to)
        {
            if (to < 0 || to == from)
            {
                return;
            }
            if (from >= 0)
            {
                items[from].isSelected = false;
                items[from].LoadData(items[from].DataObject);
            }
            items[to].isSelected = true;
            items[to].LoadData(items[to].DataObject);
            rows.ScrollControlIntoView(items[to]);
        }

        private int AddRow(Control row, object dataObject, int top, bool isItem)
        {
            row.Location = new Point(0, top + rows.AutoScrollPosition.Y);
            if (row.Width > rows.ClientSize.Width && rows.ClientSize.Width > 0)
            {
                // A row laid out wider than the list is fitted to it, its parts scaled across.
                row.Scale(new SizeF((float)rows.ClientSize.Width / row.Width, 1f));
            }
            row.Width = rows.ClientSize.Width;
            row.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            int fitted = row.Width;
            // A row narrowed beside the vertical scroll bar when it appears has its parts scaled across again.
            row.Resize += (s, e) => { foreach (Control part in row.Controls) part.Scale(new SizeF((float)row.Width / fitted, 1f)); fitted = row.Width; };
            HookClicks(row, isItem ? (EventHandler)((s, e) => ItemClicked?.Invoke(this, new DataObjectEventArgs(dataObject)))
                : (s, e) => GroupClicked?.Invoke(this, new DataObjectEventArgs(dataObject)));
            rows.Controls.Add(row);
            return row.Height;
        }

        /// <summary>A tap clicks the row; a drag moves the rows instead.</summary>
        private void HookClicks(Control control, EventHandler handler)
        {
            control.Click += (s, e) => { if (!dragged) handler(s, e); };
            control.MouseDown += (s, e) => { dragY = control.PointToScreen(e.Location).Y; dragged = false; };
            control.MouseMove += (s, e) =>
            {
                int y = control.PointToScreen(e.Location).Y;
                if (e.Button == MouseButtons.Left && (dragged || Math.Abs(y - dragY) > 8))
                {
                    ScrollRows(y - dragY);
                    dragY = y;
                    dragged = true;
                }
            };
            foreach (Control child in control.Controls)
            {
                HookClicks(child, handler);
            }
        }

        /// <summary>Moves the rows dy pixels down (up when negative), no further than the first and last row.</summary>
        private void ScrollRows(int dy)
        {
            if (rows.AutoScroll)
            {
                rows.AutoScrollPosition = new Point(0, -rows.AutoScrollPosition.Y - dy);
                return;
            }
            int first = 0, last = 0;
            foreach (Control row in rows.Controls)
            {
                first = Math.Min(first, row.Top);
                last = Math.Max(last, row.Bottom);
            }
            dy = Math.Min(Math.Max(dy, Math.Min(0, rows.ClientSize.Height - last)), -first);
            foreach (Control row in rows.Controls)
            {
                row.Top += dy;
            }
        }

        private object GroupValue(object dataObject)
        {
            PropertyInfo property = dataObject?.GetType().GetProperty(GroupByField);
            if (property != null)
            {
                return property.GetValue(dataObject, null);
            }
            FieldInfo field = dataObject?.GetType().GetField(GroupByField);
            return field?.GetValue(dataObject);
        }

        private Control CreateGroup(Type groupType, object dataObject, object group)
        {
            if (groupType != null)
            {
                ZTScrollableListGroup custom = (ZTScrollableListGroup)Activator.CreateInstance(groupType);
                custom.LoadData(dataObject);
                return custom;
            }
            ZTControlText label = new ZTControlText();
            label.Height = (int)(FormFactor.GetLabelFontSize(DefaultGroupFontDimension) * 2.5f);
            label.Transparent = true;
            label.TextAlign = DefaultGroupContentAlignment;
            label.TextFontName = DefaultGroupFontName;
            label.TextDimension = DefaultGroupFontDimension;
            label.Text = GroupText(group);
            return label;
        }

        private string GroupText(object group)
        {
            if (!string.IsNullOrEmpty(DefaultGroupFieldFormat))
            {
                object[] parts = group is string ? ((string)group).Split('|') : new[] { group };
                object[] args = new object[Math.Max(parts.Length, 10)];
                for (int i = 0; i < args.Length; i++)
                {
                    args[i] = i < parts.Length ? parts[i] : string.Empty;
                }
                return string.Format(DefaultGroupFieldFormat, args);
            }
            if (group is DateTime)
            {
                return Localize.GetLocalizedDateTime((DateTime)group, DefaultGroupDateFormat);
            }
            return Convert.ToString(group);
        }

        private void Header_Paint(object sender, PaintEventArgs e)
        {
            if (ColumnLabels == null || ColumnLabels.Length == 0)
            {
                return;
            }
            int width = header.Width / ColumnLabels.Length;
            using (Font font = ZTControlText.MakeFont(HeaderFontName, HeaderFontDimension))
            using (Brush brush = new SolidBrush(ZTControl.FromHex(HeaderHexForeColor, ForeColor)))
            {
                for (int i = 0; i < ColumnLabels.Length; i++)
                {
                    e.Graphics.DrawString(ColumnLabels[i], font, brush, new RectangleF(i * width, 0, width, header.Height));
                }
            }
        }
    }
}
