namespace WeChat.Forms
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using WeChat.Code;

    public partial class frmFloatIcon : Form
    {
        private void LoadSettings()
        {
            if (this.configJson != null)
            {
                string listData = (string)this.configJson[GetString(42362)];
                if (!string.IsNullOrEmpty(listData))
                {
                    this.FillListView(listData);
                }
                int option = Convert.ToInt32(this.configJson[GetString(42382)]);
                this.optionOneRadio.Checked = option <= 0;
                this.radioOptionOne.Checked = option == 1;
                this.enableCheckBox.Checked = Convert.ToInt32(this.configJson[GetString(42404)]) == 1;
                // A stored index outside the combo's item range makes SelectedIndex throw.
                this.modeComboBox.SelectedIndex = Convert.ToInt32(this.configJson[GetString(42430)]);
                // NumericUpDown throws if the stored value is outside its Minimum..Maximum range.
                this.widthNumeric.Value = Convert.ToInt32(this.configJson[GetString(42474)]);
                this.formatCombo.SelectedIndex = Convert.ToInt32(this.configJson[GetString(42452)]);
                this.heightNumeric.Value = Convert.ToInt32(this.configJson[GetString(42508)]);
                this.radioOn.Checked = Convert.ToInt32(this.configJson[GetString(42542)]) == 1;
                this.radioOff.Checked = Convert.ToInt32(this.configJson[GetString(42542)]) == 0;
                this.speedComboBox.SelectedIndex = Convert.ToInt32(this.configJson[GetString(42564)]);
                this.radioRight.Checked = Convert.ToInt32(this.configJson[GetString(42588)]) == 0;
                this.radioLeft.Checked = Convert.ToInt32(this.configJson[GetString(42588)]) == 1;
                this.positionCombo.SelectedIndex = Convert.ToInt32(this.configJson[GetString(42618)]);
                this.urlTextBox.Text = Convert.ToString((string)this.configJson[GetString(42640)]);
                this.codeTextBox.Text = Convert.ToString((string)this.configJson[GetString(42660)]);
                this.nameTextBox.Text = Convert.ToString((string)this.configJson[GetString(42682)]);
                this.autoStartCheck.Checked = Convert.ToInt32(this.configJson[GetString(42706)]) == 1;
                this.targetComboBox.Items.Clear();
                this.targetComboBox.Items.Add(GetString(42878));
                // rawItems holds entries separated by '|', each a "display,value" pair. An entry
                // without a non-empty second part makes parts[1] throw.
                string[] items = this.rawItems.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                int selectedIndex = 0;
                string selectedValue = (string)this.configJson[GetString(42738)];
                if (items.Length != 0)
                {
                    int index = 0;
                    foreach (string item in items)
                    {
                        // Combo indices start at 1 here because index 0 is the fixed first item
                        // added above. With no match, the selection stays on that first item. If
                        // several values match, the last one wins.
                        index++;
                        string[] parts = item.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        this.targetComboBox.Items.Add(parts[0]);
                        if (string.Compare(parts[1], selectedValue) == 0)
                        {
                            selectedIndex = index;
                        }
                    }
                }
                this.targetComboBox.SelectedIndex = selectedIndex;
                this.radioTargetList.Checked = Convert.ToInt32(this.configJson[GetString(42762)]) != 2;
                this.radioSelected.Checked = Convert.ToInt32(this.configJson[GetString(42762)]) == 2;
                // The custom text box and notice label show only when the stored mode is 2. The
                // target chooser shows otherwise.
                bool customVisible = this.radioSelected.Checked;
                this.customTextBox.Visible = customVisible;
                this.noticeLabel.Visible = customVisible;
                this.customTextBox.Text = Convert.ToString((string)this.configJson[GetString(42796)]);
                bool targetVisible = this.radioTargetList.Checked;
                this.targetListLabel.Visible = targetVisible;
                this.targetComboBox.Visible = targetVisible;
                this.statusLabel.Visible = targetVisible;
                // Both pairs of controls share one position, so whichever pair is visible appears
                // in the same spot.
                this.statusLabel.Location = this.noticeLabel.Location;
                this.targetComboBox.Location = this.customTextBox.Location;
            }
            // This runs even without a configuration, so the buttons reflect an empty selection.
            this.UpdateButtonStates();
        }

        private string GetSelectedValue()
        {
            string[] items = this.rawItems.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            string value = "";
            if (items.Length != 0)
            {
                foreach (string item in items)
                {
                    string[] parts = item.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    // Entries are matched by display text. The method returns an empty string when
                    // nothing matches, and the last match wins.
                    if (string.Compare(parts[0], this.targetComboBox.Text) == 0)
                    {
                        value = parts[1];
                    }
                }
            }
            return value;
        }

        private void FillListView(string data)
        {
            if (string.IsNullOrEmpty(data))
            {
                return;
            }
            // This format is the reverse of rawItems: rows are separated by ',' and fields by '|'.
            string[] rows = data.Split(new char[] { ',' });
            this.iconList.BeginUpdate();
            foreach (string row in rows)
            {
                string[] parts = row.Split(new char[] { '|' });
                // Rows with fewer than eight fields are skipped. The seventh field must parse as
                // an integer, or Convert throws.
                if (parts.Length < 8)
                {
                    continue;
                }
                ListViewItem item = new ListViewItem();
                item.Text = Convert.ToString(parts[0]);
                item.SubItems.Add(Convert.ToString(parts[1]));
                item.SubItems.Add(Convert.ToString(parts[2]));
                item.SubItems.Add(Convert.ToString(parts[3]));
                item.SubItems.Add(Convert.ToString(parts[4]));
                item.SubItems.Add(Convert.ToString(parts[5]));
                item.SubItems.Add(Convert.ToInt32(parts[6]) == 0 ? FirstStateText() : SecondStateText());
                item.Tag = parts[7];
                // An optional ninth field is stored in entries under the eighth field's key. A
                // repeated key overwrites the earlier value instead of throwing.
                if (parts.Length > 8)
                {
                    if (this.entries.ContainsKey(parts[7]))
                    {
                        this.entries[parts[7]] = Convert.ToString(parts[8]);
                    }
                    else
                    {
                        this.entries.Add(parts[7], Convert.ToString(parts[8]));
                    }
                }
                this.iconList.Items.Add(item);
            }
            this.iconList.EndUpdate();
        }

        private void UpdateButtonStates()
        {
            int selectedCount = this.iconList.SelectedItems.Count;
            this.addButton.Enabled = true;
            bool hasSelection = selectedCount > 0;
            this.saveButton.Enabled = hasSelection;
            this.clearButton.Enabled = hasSelection;
            this.moveDownButton.Enabled = hasSelection;
            this.saveButton.Text = SecondStateText();
            this.removeButton.Enabled = false;
            this.moveUpButton.Enabled = false;
            if (selectedCount > 0)
            {
                // Only the first selected row drives button states and the preview.
                ListViewItem selected = this.iconList.SelectedItems[0];
                int index = selected.Index;
                this.removeButton.Enabled = index != 0;
                this.moveUpButton.Enabled = index != this.iconList.Items.Count - 1;
                // Every row's colours are reset first so that only the selected row stays
                // highlighted.
                foreach (ListViewItem item in this.iconList.Items)
                {
                    item.BackColor = Color.White;
                    item.ForeColor = Color.Black;
                }
                selected.BackColor = SystemColors.Highlight;
                selected.ForeColor = Color.White;
                // The button offers the opposite of the selected row's current state, so it acts
                // as a toggle.
                this.saveButton.Text = string.Compare(selected.SubItems[6].Text, FirstStateText()) == 0 ? SecondStateText() : FirstStateText();
                string image = selected.SubItems[2].Text;
                // Paths starting with either prefix are used as given. Any other path is treated
                // as relative and appended to Config.WebURL.
                this.previewPictureBox.ImageLocation =
                    (image.StartsWith(GetString(42896), StringComparison.OrdinalIgnoreCase) || image.StartsWith(GetString(42914), StringComparison.OrdinalIgnoreCase))
                        ? image
                        : Config.WebURL + image;
            }
            else
            {
                this.previewPictureBox.ImageLocation = "";
            }
            if (this.isReadOnly)
            {
                this.moveUpButton.Enabled = false;
                this.removeButton.Enabled = false;
                this.saveButton.Enabled = false;
                this.clearButton.Enabled = false;
                this.moveDownButton.Enabled = false;
                this.addButton.Enabled = false;
            }
        }
    }
}
