// Stand-in for LidorSystems.IntegralUI.Controls.DateTimePicker (a commercial WinForms control suite):
// the WinForms DateTimePicker with its drop-down calendar; the range, first day of week and colours
// set on DropDownCalendar become those of the calendar that drops down.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LidorSystems.IntegralUI.Controls.Buttons;
using LidorSystems.IntegralUI.Controls.Style;
using LidorSystems.IntegralUI.Style;

namespace LidorSystems.IntegralUI.Controls
{
    public class DateTimePicker : System.Windows.Forms.DateTimePicker, ISupportInitialize
    {
        private ControlColorStyle colorStyle;
        private ControlFormatStyle formatStyle;

        public DateTimePicker()
        {
            DropDownCalendar = new DropDownCalendar(this);
            Buttons = new CommandButtonCollection(this);
            ButtonFormatStyle = new CommandButtonFormatStyle();
            ButtonStripStyle = new ControlStripStyle();
            NormalButtonStyle = new CommandButtonColorStyle();
            ColorStyle = new ControlColorStyle();
            FormatStyle = new ControlFormatStyle();
        }

        public CommandButtonFormatStyle ButtonFormatStyle { get; set; }

        public CommandButtonCollection Buttons { get; }

        public ControlStripStyle ButtonStripStyle { get; set; }

        public CommandButtonColorStyle NormalButtonStyle { get; set; }

        public DropDownCalendar DropDownCalendar { get; }

        public ControlColorStyle ColorStyle
        {
            get { return colorStyle; }
            set { StyleBase.Hook(ref colorStyle, value, (s, e) => ApplyStyle()); ApplyStyle(); }
        }

        public ControlFormatStyle FormatStyle
        {
            get { return formatStyle; }
            set { StyleBase.Hook(ref formatStyle, value, (s, e) => ApplyStyle()); ApplyStyle(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ApplyStyle();
        }

        private void ApplyStyle()
        {
            if (formatStyle != null && formatStyle.Font != null)
                Font = formatStyle.Font;
            if (colorStyle != null && !colorStyle.TextColor.IsEmpty)
                ForeColor = colorStyle.TextColor;
        }

        protected override void OnDropDown(EventArgs eventargs)
        {
            if (!DropDownCalendar.ForeColor.IsEmpty)
                CalendarForeColor = DropDownCalendar.ForeColor;
            if (DropDownCalendar.FormatStyle != null && DropDownCalendar.FormatStyle.Font != null)
                CalendarFont = DropDownCalendar.FormatStyle.Font;
            base.OnDropDown(eventargs);
        }
    }

    /// <summary>The calendar that drops down under a DateTimePicker.</summary>
    public class DropDownCalendar : MonthCalendar, ISupportInitialize
    {
        private readonly DateTimePicker owner;

        public DropDownCalendar(DateTimePicker owner)
        {
            this.owner = owner;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            FormatStyle = new ControlFormatStyle();
            SelectedDateStyle = new ControlColorStyle();
        }

        public ControlFormatStyle FormatStyle { get; set; }

        public ControlColorStyle SelectedDateStyle { get; set; }

        public bool ShowTrailingDays { get; set; } = true;

        public new DateTime MaxDate
        {
            get { return base.MaxDate; }
            set
            {
                base.MaxDate = value;
                owner.MaxDate = value < System.Windows.Forms.DateTimePicker.MaximumDateTime ? value : System.Windows.Forms.DateTimePicker.MaximumDateTime;
            }
        }

        public new DateTime MinDate
        {
            get { return base.MinDate; }
            set
            {
                base.MinDate = value;
                owner.MinDate = value > System.Windows.Forms.DateTimePicker.MinimumDateTime ? value : System.Windows.Forms.DateTimePicker.MinimumDateTime;
            }
        }

        public DateTime SelectedDate
        {
            get { return SelectionStart; }
            set { SetDate(value); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
