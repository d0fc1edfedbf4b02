using System;
using System.Drawing;
using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// 导出时间段: asks for the begin and end of the history to export.
    /// </summary>
    public class frmHistoryExportTimeSpan : Form
    {
        private DateTimePicker beginPicker;
        private DateTimePicker endPicker;
        private Button okButton;
        private Button cancelButton;

        public frmHistoryExportTimeSpan()
        {
            DateTime now = DateTime.Now;
            beginPicker = new DateTimePicker();
            endPicker = new DateTimePicker();
            okButton = new Button();
            cancelButton = new Button();
            beginPicker.Format = DateTimePickerFormat.Custom;
            beginPicker.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            beginPicker.Location = new Point(12, 12);
            beginPicker.Width = 200;
            beginPicker.Value = new DateTime(now.Year, now.Month, 1);
            endPicker.Format = DateTimePickerFormat.Custom;
            endPicker.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            endPicker.Location = new Point(12, 42);
            endPicker.Width = 200;
            endPicker.Value = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59);
            okButton.Text = "确定";
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new Point(56, 76);
            cancelButton.Text = "取消";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(137, 76);
            Controls.AddRange(new Control[] { beginPicker, endPicker, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(224, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        public DateTime ExportBegin
        {
            get { return beginPicker.Value; }
            set { beginPicker.Value = value; }
        }

        public DateTime ExportEnd
        {
            get { return endPicker.Value; }
            set { endPicker.Value = value; }
        }
    }
}
