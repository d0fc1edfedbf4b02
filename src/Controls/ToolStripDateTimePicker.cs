using System;
using System.Windows.Forms;

namespace WeChat.Controls
{
    /// <summary>
    /// 工具栏日期选择: a DateTimePicker hosted in a ToolStrip.
    /// </summary>
    public class ToolStripDateTimePicker : ToolStripControlHost
    {
        public ToolStripDateTimePicker() : base(new DateTimePicker())
        {
        }

        public DateTimePicker DateTimePicker
        {
            get { return (DateTimePicker)Control; }
        }

        public DateTimePickerFormat Format
        {
            get { return DateTimePicker.Format; }
            set { DateTimePicker.Format = value; }
        }

        public string CustomFormat
        {
            get { return DateTimePicker.CustomFormat; }
            set { DateTimePicker.CustomFormat = value; }
        }

        public DateTime MaxDate
        {
            get { return DateTimePicker.MaxDate; }
            set { DateTimePicker.MaxDate = value; }
        }

        public new ImeMode ImeMode
        {
            get { return DateTimePicker.ImeMode; }
            set { DateTimePicker.ImeMode = value; }
        }

        public DateTime Value
        {
            get { return DateTimePicker.Value; }
            set { DateTimePicker.Value = value; }
        }

        public event EventHandler ValueChanged
        {
            add { DateTimePicker.ValueChanged += value; }
            remove { DateTimePicker.ValueChanged -= value; }
        }
    }
}
