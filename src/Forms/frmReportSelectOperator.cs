using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Forms
{
    /// <summary>
    /// 选择客服: the operator a report is built for (the signed-in operator first, then the site's
    /// operators).
    /// </summary>
    public class frmReportSelectOperator : Form
    {
        private ComboBox operatorComboBox;
        private Button okButton;
        private Button cancelButton;

        public string oname = string.Empty;

        public string operatorid = string.Empty;

        public frmReportSelectOperator()
        {
            operatorComboBox = new ComboBox();
            okButton = new Button();
            cancelButton = new Button();
            operatorComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            operatorComboBox.Location = new Point(12, 12);
            operatorComboBox.Width = 200;
            List<KeyValuePair<string, string>> operators = new List<KeyValuePair<string, string>>();
            operators.Add(new KeyValuePair<string, string>(PublicClass.OperatorID, Config.UserName));
            foreach (KeyValuePair<int, OperatorItem> item in GlobalHelper.AllOperators)
            {
                if (item.Key.ToString() != PublicClass.OperatorID)
                {
                    operators.Add(new KeyValuePair<string, string>(item.Key.ToString(), item.Value.name));
                }
            }
            operatorComboBox.DisplayMember = "Value";
            operatorComboBox.ValueMember = "Key";
            operatorComboBox.DataSource = operators;
            okButton.Text = "确定";
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new Point(56, 46);
            okButton.Click += (s, e) =>
            {
                KeyValuePair<string, string> selected = (KeyValuePair<string, string>)operatorComboBox.SelectedItem;
                operatorid = selected.Key;
                oname = selected.Value;
            };
            cancelButton.Text = "取消";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(137, 46);
            Controls.AddRange(new Control[] { operatorComboBox, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(224, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
