/*
 * Handles the knowledge form's UI events. Grid cell formatting swaps stored values for display
 * text, and clicking the tree highlights a node and reloads its records. The search box shows and
 * clears a gray placeholder, and toolbar clicks open the import, export and study windows. The two
 * tree handlers share selection colors: OnTreeBeforeSelect resets the old node to black on the
 * default background, and OnTreeNodeClick paints the new one white on the highlight color. The
 * cell formatting, import and tree click handlers log exceptions instead of letting them escape.
 */
namespace WeChat.Forms {
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using WeChat.Models;
    using WeChat.Code;
    using WeChat.Controls;
    
    public partial class frmKnowledge : Form {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            try {
                // Header rows have a negative row index and no bound value to translate, so
                // formatting stops here.
                bool warrior = (e.RowIndex < 0);
                if (warrior) {
                    return;
                }
                // Columns are matched by DataPropertyName, the bound field, so header text or
                // column order doesn't change which branch applies.
                string column = this.ItemsGrid.Columns[e.ColumnIndex].DataPropertyName;
                if (CompareStrings(column, LookupString(40334)) == 0) {
                    // The cell holds an operator id. An id with no matching operator shows
                    // GetOperatorSource's text instead of the raw number.
                    OperatorItem opitem = (OperatorItem)GetOperatorById(IsValidInt(e.Value));
                    bool flag = (opitem == null);
                    if (flag) {
                        e.Value = GetOperatorSource();
                    } else {
                        e.Value = GetOperatorName(opitem);
                    }
                    return;
                }
                if (CompareStrings(column, LookupString(54266)) == 0) {
                    long num = ToLongValue(e.Value);
                    // cellValues maps long ids to display text. A missing key shows
                    // GetTreeSource's text rather than throwing on the indexer.
                    bool flag2 = this.cellValues.ContainsKey(num);
                    if (flag2) {
                        e.Value = this.cellValues[num];
                    } else {
                        e.Value = GetTreeSource();
                    }
                    return;
                }
                // Four content columns share one rule: picture content or file content is replaced
                // by a short label, and any other text is left as it is.
                bool flag3 = CompareStrings(column, LookupString(54250)) == 0
                    || CompareStrings(column, LookupString(54316)) == 0
                    || CompareStrings(column, LookupString(54348)) == 0
                    || CompareStrings(column, LookupString(54380)) == 0;
                if (flag3) {
                    // A null cell value makes ToString throw. The catch below logs it, and the
                    // cell then shows its unformatted value.
                    if (IsPictureContent(e.Value.ToString())) {
                        e.Value = LookupString(5234);
                    } else if (IsFileContent(e.Value.ToString())) {
                        e.Value = LookupString(29772);
                    }
                }
            } catch (Exception exc) {
                LogError(string.Concat(LookupString(54398), exc.ToString()));
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnTreeBeforeSelect(object sender, TreeViewCancelEventArgs e) {
            // BeforeSelect fires before the selection changes, so SelectedNode is still the old
            // node and this undoes the highlight that OnTreeNodeClick gave it.
            TreeNode node = ((this.knowledgeTree.SelectedNode));
            bool flag = (node != null);
            if (flag) {
                node.ForeColor = Color.Black;
                node.BackColor = Color.Empty;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnFormLoad(object sender, EventArgs e) {
            // The placeholder is set only when the box is empty or whitespace, and it is grayed to
            // set it apart from typed input.
            bool flag = IsEmptyString(this.searchBox.Text.Trim());
            if (flag) {
                this.searchBox.Text = GetLocalizedText();
                this.searchBox.ForeColor = Color.Gray;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSearchTextReset(object sender, EventArgs e) {
            // The box is cleared only when its text equals the placeholder, so a term the user
            // typed is kept.
            bool flag = CompareStrings(this.searchBox.Text, GetLocalizedText()) == 0;
            if (flag) {
                this.searchBox.ForeColor = Color.Black;
                this.searchBox.Text = "";
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnImportClick(object sender, EventArgs e) {
            try {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = (string)GetAppSettings();
                bool flag = ofd.ShowDialog() == DialogResult.OK;
                if (!flag) {
                    return;
                }
                // The context carries the owner, file name and mode to the import. Mode starts as
                // importall and is replaced by the mode dialog's choice on OK.
                frmKnowledge.ImportContext pm = new frmKnowledge.ImportContext();
                pm.importOwner = this;
                pm.filename = ofd.FileName;
                pm.mode = ImportMode.importall;
                frmImportMode fim = new frmImportMode();
                ApplyOnlyImportSystem(fim);
                bool flag2 = fim.ShowDialog(this) == DialogResult.OK;
                if (flag2) {
                    pm.mode = fim.mode;
                    // BeginInvoke starts ImportFromFile without waiting, so the handler goes on to
                    // dispose the mode dialog while the import runs.
                    new Action(pm.ImportFromFile).BeginInvoke(null, null);
                }
                fim.Dispose();
            } catch (Exception exc) {
                LogError(string.Concat(LookupString(54668), exc.ToString()));
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnExportClick(object sender, EventArgs e) {
            frmKnowledge.ExportContext2 pm = new frmKnowledge.ExportContext2();
            pm.exportOwner = this;
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = (string)GetAppSettings();
            sfd.FileName = string.Concat(GetImportSource(), LookupString(29620));
            bool flag = !(sfd.ShowDialog() == DialogResult.OK);
            if (flag) {
                return;
            }
            pm.savefilename = sfd.FileName;
            // The status text is set and DisableSave is called before ExportToFile starts, and the
            // handler does not wait for it to finish.
            this.statusLabel.Text = (string)GetDataTable();
            DisableSave();
            new Action(pm.ExportToFile).BeginInvoke(null, null);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnStudyClick(object sender, EventArgs e) {
            // Only one study window is kept. A form whose Name matches is raised and activated,
            // and the method returns without creating a second one.
            for (int i = 0; i < Application.OpenForms.Count; i++) {
                bool flag = AreStringsEqual(Application.OpenForms[i].Name, LookupString(54732));
                if (flag) {
                    Application.OpenForms[i].BringToFront();
                    Application.OpenForms[i].Focus();
                    Application.OpenForms[i].Activate();
                    return;
                }
            }
            frmKnowledgeStudy frm = new frmKnowledgeStudy();
            frm.Show();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnTreeNodeClick(object sender, EventArgs e) {
            try {
                bool hasnodes = this.knowledgeTree.Nodes.Count > 0;
                if (hasnodes) {
                    this.knowledgeTree.SelectedNode = this.knowledgeTree.Nodes[0];
                }
                // With no nodes the selection stays as it was, so node may be null. Using it below
                // then throws, and the catch logs the exception.
                TreeNode node = ((this.knowledgeTree.SelectedNode));
                this.reportText = "";
                string text = this.searchBox.Text.Trim();
                // The term is used only if it is non-empty, is not the placeholder and passes
                // CheckSqlString. It is inserted three times between fixed fragments to build
                // reportText.
                bool flag = !IsEmptyString(text) && CompareStrings(text, GetLocalizedText()) != 0 && CheckSqlString(text);
                if (flag) {
                    this.reportText = string.Concat(new string[] { this.reportText, (string)LookupString(54474), text, (string)LookupString(54514), text, (string)LookupString(54558), text, (string)LookupString(37378) });
                }
                node.ForeColor = Color.White;
                node.BackColor = GetHighlightColor();
                this.selectedNodeId = ToLongValue(node.Tag);
                // Paging restarts at page 1 with a record count of 0 before LoadKnowledgeAsync
                // loads records using selectedNodeId and filterText.
                SetCurrentPageIndex(this.toolStrip, 1);
                SetRecordCount(this.toolStrip, 0);
                this.filterText = (string)LookupString(37410);
                LoadKnowledgeAsync();
            } catch (Exception exc) {
                LogError(string.Concat(LookupString(54606), exc.ToString()));
            }
        }
    }
}
