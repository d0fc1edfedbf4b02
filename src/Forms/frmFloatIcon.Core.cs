using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace WeChat.Forms
{
    /// <summary>
    /// The window's core: the constructor, its state and the handlers its designer hooks.
    /// </summary>
    public partial class frmFloatIcon : Form
    {
        private JObject configJson;
        private string rawItems = string.Empty;
        private Dictionary<string, string> entries = new Dictionary<string, string>();
        private bool isReadOnly;

        public frmFloatIcon()
        {
            RunStartupTask();
            InitializeComponent();
        }

        private static string GetString(int id)
        {
            return (string)LookupByIndex(id);
        }

        private static string FirstStateText()
        {
            return (string)GetStoredSettings();
        }

        private static string SecondStateText()
        {
            return (string)GetStoredSelection();
        }

        private void frmFloatIcon_Load(object sender, EventArgs e)
        {
            string config = (string)LoadDefaultConfig();
            if (!IsStringEmpty(config))
            {
                configJson = JObject.Parse(config);
            }
            rawItems = (string)GetStoredItems();
            LoadSettings();
        }

        private void iconList_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateButtonStates();
        }

        private void targetRadio_CheckedChanged(object sender, EventArgs e)
        {
            bool customVisible = radioSelected.Checked;
            customTextBox.Visible = customVisible;
            noticeLabel.Visible = customVisible;
            targetListLabel.Visible = !customVisible;
            targetComboBox.Visible = !customVisible;
            statusLabel.Visible = !customVisible;
        }

        /// <summary>
        /// Adds a plan as a new row in the first state.
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            frmFloatPlan plan = new frmFloatPlan();
            if (ShowFormDialog(plan, this) == DialogResult.OK)
            {
                ListViewItem item = new ListViewItem((string)GetPlanName(plan));
                item.SubItems.Add((string)GetPlanWxNum(plan));
                item.SubItems.Add((string)GetPlanQrCode(plan));
                item.SubItems.Add((string)GetPlanQqNum(plan));
                item.SubItems.Add((string)GetPlanTelNum(plan));
                item.SubItems.Add((string)GetPlanAreas(plan));
                item.SubItems.Add(FirstStateText());
                item.Tag = string.Empty;
                iconList.Items.Add(item);
                item.Selected = true;
            }
        }

        /// <summary>
        /// Edits the selected row's plan.
        /// </summary>
        private void moveDownButton_Click(object sender, EventArgs e)
        {
            if (iconList.SelectedItems.Count == 0 || !moveDownButton.Enabled)
            {
                return;
            }
            ListViewItem item = iconList.SelectedItems[0];
            frmFloatPlan plan = new frmFloatPlan();
            plan.PlanName = item.SubItems[0].Text;
            plan.WXNum = item.SubItems[1].Text;
            plan.QRCode = item.SubItems[2].Text;
            plan.QQNum = item.SubItems[3].Text;
            plan.TelNum = item.SubItems[4].Text;
            plan.Areas = item.SubItems[5].Text;
            if (ShowFormDialog(plan, this) == DialogResult.OK)
            {
                item.SubItems[0].Text = (string)GetPlanName(plan);
                item.SubItems[1].Text = (string)GetPlanWxNum(plan);
                item.SubItems[2].Text = (string)GetPlanQrCode(plan);
                item.SubItems[3].Text = (string)GetPlanQqNum(plan);
                item.SubItems[4].Text = (string)GetPlanTelNum(plan);
                item.SubItems[5].Text = (string)GetPlanAreas(plan);
            }
            UpdateButtonStates();
        }

        /// <summary>
        /// Sets the selected row to the state the button offers.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            if (iconList.SelectedItems.Count > 0)
            {
                iconList.SelectedItems[0].SubItems[6].Text = saveButton.Text;
            }
            UpdateButtonStates();
        }

        /// <summary>
        /// Moves the selected row up; enabled unless it is the first.
        /// </summary>
        private void removeButton_Click(object sender, EventArgs e)
        {
            MoveSelected(-1);
        }

        /// <summary>
        /// Moves the selected row down; enabled unless it is the last.
        /// </summary>
        private void moveUpButton_Click(object sender, EventArgs e)
        {
            MoveSelected(1);
        }

        private void MoveSelected(int step)
        {
            if (iconList.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem item = iconList.SelectedItems[0];
            int index = item.Index + step;
            RemoveListViewItem(item);
            InsertListViewItem(iconList.Items, index, item);
            SetListViewItemSelected(item, true);
        }

        /// <summary>
        /// Deletes the selected row.
        /// </summary>
        private void clearButton_Click(object sender, EventArgs e)
        {
            if (iconList.SelectedItems.Count > 0)
            {
                RemoveListViewItem(iconList.SelectedItems[0]);
            }
        }
    }
}
