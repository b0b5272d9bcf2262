// Stand-in for the commercial DevComponents DotNetBar suite, with only what PriceMatcher uses: value editors.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    /// <summary>Item of a ComboBoxEx; shows its Text.</summary>
    public class ComboItem
    {
        public ComboItem() { }

        public ComboItem(string text)
        {
            Text = text;
        }

        public string Text { get; set; }

        public override string ToString()
        {
            return Text ?? string.Empty;
        }
    }

    /// <summary>Integer editor (a standard NumericUpDown) whose Value, MinValue and MaxValue are ints.</summary>
    public class IntegerInput : NumericUpDown
    {
        public IntegerInput()
        {
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();

        /// <summary>Up/down buttons; the standard control always shows them.</summary>
        public bool ShowUpDown { get; set; } = true;

        public int MinValue
        {
            get { return (int)Minimum; }
            set { Minimum = value; }
        }

        public int MaxValue
        {
            get { return (int)Maximum; }
            set { Maximum = value; }
        }

        public new int Value
        {
            get { return (int)base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }
    }

    /// <summary>Floating point editor (a standard NumericUpDown with two decimals) with a watermark.</summary>
    public class DoubleInput : NumericUpDown
    {
        private readonly Watermark _watermark;

        public DoubleInput()
        {
            DecimalPlaces = 2;
            Minimum = -999999999999m;
            Maximum = 999999999999m;
            _watermark = new Watermark(this);
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();

        /// <summary>Up/down buttons; the standard control always shows them.</summary>
        public bool ShowUpDown { get; set; } = true;

        public string WatermarkText
        {
            get { return _watermark.Text; }
            set { _watermark.Text = value; }
        }

        public double MinValue
        {
            get { return (double)Minimum; }
            set { Minimum = (decimal)value; }
        }

        public double MaxValue
        {
            get { return (double)Maximum; }
            set { Maximum = (decimal)value; }
        }

        public new double Increment
        {
            get { return (double)base.Increment; }
            set { base.Increment = (decimal)value; }
        }

        public new double Value
        {
            get { return (double)base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, (decimal)value)); }
        }
    }
}

namespace DevComponents.Editors.DateTimeAdv
{
    /// <summary>Settings of the drop-down calendar (stored; the standard drop-down calendar is shown).</summary>
    public class MonthCalendarItem
    {
        public DateTime[] AnnuallyMarkedDates { get; set; } = new DateTime[0];
        public DateTime[] MarkedDates { get; set; } = new DateTime[0];
        public DateTime[] MonthlyMarkedDates { get; set; } = new DateTime[0];
        public DayOfWeek[] WeeklyMarkedDays { get; set; } = new DayOfWeek[0];
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle CommandsBackgroundStyle { get; } = new ElementStyle();
        public ElementStyle NavigationBackgroundStyle { get; } = new ElementStyle();
        public Size CalendarDimensions { get; set; } = new Size(1, 1);
        public bool ClearButtonVisible { get; set; }
        public bool TodayButtonVisible { get; set; }
        public DateTime DisplayMonth { get; set; }
        public DayOfWeek FirstDayOfWeek { get; set; }
    }

    /// <summary>
    /// Date editor (a standard DateTimePicker, short format). Its check box is the "lock update" check:
    /// LockUpdateChecked reads and sets it, LockUpdateChanged is raised when it changes, ValueChanged when
    /// the date changes.
    /// </summary>
    public class DateTimeInput : DateTimePicker, ISupportInitialize
    {
        private bool _lastChecked;
        private DateTime _lastValue;
        private bool _showUpDown;

        public DateTimeInput()
        {
            Format = DateTimePickerFormat.Short;
            ButtonDropDown.Changed += (s, e) => ShowUpDown = _showUpDown;
            _lastChecked = Checked;
            _lastValue = base.Value;
        }

        public event EventHandler LockUpdateChanged;

        public new event EventHandler ValueChanged;

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public InputButtonSettings ButtonDropDown { get; } = new InputButtonSettings();

        public MonthCalendarItem MonthCalendar { get; } = new MonthCalendarItem();

        public eDotNetBarStyle Style { get; set; }

        /// <summary>Whether the drop-down calendar is open; setting it has no effect on the standard control.</summary>
        public bool IsPopupCalendarOpen { get; set; }

        /// <summary>
        /// Spin buttons. The standard control shows either spin buttons or the drop-down calendar, so they are
        /// shown only while the drop-down button is hidden.
        /// </summary>
        public new bool ShowUpDown
        {
            get { return _showUpDown; }
            set
            {
                _showUpDown = value;
                base.ShowUpDown = value && !ButtonDropDown.Visible;
            }
        }

        public bool LockUpdateChecked
        {
            get { return Checked; }
            set
            {
                Checked = value;
                CheckChanges();
            }
        }

        public void BeginInit() { }

        public void EndInit()
        {
            _lastChecked = Checked;
            _lastValue = base.Value;
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            CheckChanges();
        }

        protected override void OnDropDown(EventArgs eventargs)
        {
            IsPopupCalendarOpen = true;
            base.OnDropDown(eventargs);
        }

        protected override void OnCloseUp(EventArgs eventargs)
        {
            IsPopupCalendarOpen = false;
            base.OnCloseUp(eventargs);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            CheckChanges();
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            CheckChanges();
        }

        private void CheckChanges()
        {
            if (_lastChecked != Checked)
            {
                _lastChecked = Checked;
                LockUpdateChanged?.Invoke(this, EventArgs.Empty);
            }
            if (_lastValue != base.Value)
            {
                _lastValue = base.Value;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
