using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WeChat.Code;
using WeChat.Controls;
using WeChat.DS;
using WeChat.Models;

namespace WeChat.Forms
{
    /// <summary>
    /// The window's fields, constructor, Load and the handlers its designer hooks that no piece
    /// has, and the background jobs the pieces queue: each reads its values, writes the local
    /// knowledge base through KnowledgeManage and hands the result back on the UI thread.
    /// </summary>
    public partial class frmKnowledge : Form
    {
        private IContainer components;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel;
        private ToolStripProgressBar progressBar;
        private ToolStrip mainToolStrip;
        private ToolStripButton addButton;
        private ToolStripDropDownButton dataDropDownButton;
        private ToolStripMenuItem importMenuItem;
        private ToolStripMenuItem exportDataMenuItem;
        private ToolStripButton studyButton;
        private ToolStripDropDownButton typeDropDownButton;
        private ToolStripMenuItem addTypeMenuItem;
        private ToolStripMenuItem editTypeMenuItem;
        private ToolStripMenuItem deleteTypeMenuItem;
        private ToolStripSeparator separator1;
        private ToolStripButton addItemButton;
        private ToolStripButton editButton;
        private ToolStripButton deleteButton;
        private ToolStripSeparator separator2;
        private ToolStripButton hiddenButton1;
        private ToolStripButton hiddenButton2;
        private ToolStripSeparator separator3;
        private ToolStripButton saveButton;
        private ToolStripSeparator separator4;
        private ToolStripTextBox searchBox;
        private ToolStripButton searchButton;
        private SplitContainer splitContainer;
        private TreeView knowledgeTree;
        private ImageList treeImageList;
        private DataGridView ItemsGrid;
        private DataGridViewCheckBoxColumn selectColumn;
        private DataGridViewTextBoxColumn column1;
        private DataGridViewTextBoxColumn column2;
        private DataGridViewTextBoxColumn column3;
        private DataGridViewTextBoxColumn column4;
        private DataGridViewTextBoxColumn column5;
        private DataGridViewTextBoxColumn column6;
        private DataGridViewTextBoxColumn column7;
        private DataGridViewTextBoxColumn column8;
        private DataGridViewTextBoxColumn column9;
        private DataGridViewTextBoxColumn column10;
        private DataGridViewTextBoxColumn column11;
        private DataGridViewTextBoxColumn column12;
        private DataGridViewTextBoxColumn column13;
        private DataGridViewTextBoxColumn column14;
        private DataGridViewTextBoxColumn column15;
        private DataGridViewTextBoxColumn column16;
        private DataGridViewTextBoxColumn column17;
        private BindingSource knowledgeBindingSource;
        private KnowledgeData knowledgeData;
        private MyToolStrip toolStrip;

        private HttpHelper httpHelper;
        // type id -> category name, for the grid's category column
        private Dictionary<long, string> cellValues = new Dictionary<long, string>();
        // search condition appended to the page query
        private string reportText = "";
        // page order
        private string filterText = "";
        private long selectedNodeId;

        public frmKnowledge()
        {
            InitializeComponent();
        }

        private void frmKnowledge_Load(object sender, EventArgs e)
        {
            AddPageChangingHandler(toolStrip, new PageChangingEventHandler(OnPageChanging));
            // The opener sets Tag after Show returns, so the first pass is posted behind it.
            this.BeginInvoke(new Action(() => BeginInvokeAction(new Action(SynchKnowledge), null, null)));
        }

        private void OnAddClick(object sender, EventArgs e)
        {
            DisableSave();
            BeginInvokeAction(new Action(SubmitKnowledge), null, null);
        }

        /// <summary>
        /// A click in the check column toggles the row's check (the grid is read-only).
        /// </summary>
        private void OnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (GetCellEventRowIndex(e) < 0 || GetCellEventColumnIndex(e) != 0)
            {
                return;
            }
            object cell = GetCell(GetRowCells(GetGridRow(GetGridRows(ItemsGrid), GetCellEventRowIndex(e))), 0);
            SetCellValue(cell, IsValidInt(GetEditedCellValue(cell)) == 1 ? 0 : 1);
        }

        private void _Invoke(Control control, Action action)
        {
            control.Invoke(action);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// After a change: the cache the robot reply reads and the view are loaded again.
        /// </summary>
        private void Reload()
        {
            SynchKnowledge();
        }

        private static string JsonText(JObject json, int key)
        {
            return (string)json[(string)LookupString(key)];
        }

        private static long JsonLong(JObject json, int key)
        {
            return (long)json[(string)LookupString(key)];
        }

        internal static Knowledge ToKnowledge(JObject json)
        {
            Knowledge item = new Knowledge();
            item.question = JsonText(json, 54230);
            item.answer = JsonText(json, 54250);
            item.typeid = JsonLong(json, 54266);
            item.keywords = JsonText(json, 54282);
            item.span1 = (int)JsonLong(json, 54302);
            item.answer1 = JsonText(json, 54316);
            item.span2 = (int)JsonLong(json, 54334);
            item.answer2 = JsonText(json, 54348);
            item.span3 = (int)JsonLong(json, 54366);
            item.answer3 = JsonText(json, 54380);
            return item;
        }

        private sealed class PageLoadContext
        {
            public frmKnowledge form;
            public object[] parms;

            public void Run()
            {
                try
                {
                    int total = 0;
                    DataTable page = KnowledgeManage.GetKnowledgePage((int)parms[0], (int)parms[1], (long)parms[2], (string)parms[3], (string)parms[4], ref total);
                    form._Invoke(form, () =>
                    {
                        KnowledgeData.KnowledgeDataTable table = form.knowledgeData.Knowledge;
                        table.Clear();
                        foreach (DataRow row in page.Rows)
                        {
                            DataRow newRow = table.NewRow();
                            CheckData.UpdateModelToRow(newRow, CheckData.ConvertToModel<Knowledge>(row));
                            newRow[table.checkedColumn] = 0;
                            table.Rows.Add(newRow);
                        }
                        SetRecordCount(form.toolStrip, total);
                    });
                }
                catch (Exception ex)
                {
                    LogError(ConcatStrings(LookupString(54078), ex.ToString()));
                }
                form._Invoke(form, new Action(form.EnableSave));
            }
        }

        private sealed class TypeNodeContext
        {
            public frmKnowledge form;
            public TreeNode node;
        }

        private sealed class AddTypeContext
        {
            public TypeNodeContext typeNode;
            public JObject jObject;

            public void Submit()
            {
                try
                {
                    KnowledgeManage.AddKnowledgeType(JsonText(jObject, 158), JsonLong(jObject, 54220));
                    typeNode.form.Reload();
                }
                catch (Exception ex)
                {
                    LogError(ConcatStrings(LookupString(54078), ex.ToString()));
                    typeNode.form._Invoke(typeNode.form, new Action(typeNode.form.EnableSave));
                }
            }
        }

        private sealed class EditTypeContext
        {
            public frmKnowledge form;
            public TreeNode node;
            public long currenttypeid;
        }

        private sealed class EditRequestContext
        {
            public EditTypeContext editType;
            public JObject jObject;

            public void Submit()
            {
                frmKnowledge form = editType.form;
                try
                {
                    string name = JsonText(jObject, 158);
                    KnowledgeManage.UpdateKnowledgeType(JsonLong(jObject, 5968), name);
                    form._Invoke(form, () =>
                    {
                        editType.node.Text = name;
                        form.SetCachedTypeName(editType.currenttypeid, name);
                        form.ItemsGrid.Invalidate();
                    });
                }
                catch (Exception ex)
                {
                    LogError(ConcatStrings(LookupString(54078), ex.ToString()));
                }
                form._Invoke(form, new Action(form.EnableSave));
            }
        }

        private sealed class DeleteTypeContext
        {
            public frmKnowledge form;
            public TreeNode node;
            public long currenttypeid;

            public void Run()
            {
                try
                {
                    KnowledgeManage.DeleteKnowledgeType(currenttypeid);
                    form.Reload();
                }
                catch (Exception ex)
                {
                    LogError(ConcatStrings(LookupString(54078), ex.ToString()));
                    form._Invoke(form, new Action(form.EnableSave));
                }
            }
        }

        private sealed class NewItemSave
        {
            public frmKnowledge addOwner;
            public JObject jObject;

            /// <summary>
            /// Adds the entry.
            /// </summary>
            public void SaveNewItem()
            {
                try
                {
                    KnowledgeManage.SaveKnowledge(ToKnowledge(jObject));
                    addOwner.Reload();
                }
                catch (Exception ex)
                {
                    LogError(ConcatStrings(LookupString(54078), ex.ToString()));
                    addOwner._Invoke(addOwner, new Action(addOwner.EnableSave));
                }
            }
        }

        private sealed class EditedItem
        {
            public frmKnowledge editOwner;
            public Knowledge current;
        }

        private sealed class EditedItemSave
        {
            public EditedItem editState;
            public JObject jObject;

            /// <summary>
            /// Saves the edited entry.
            /// </summary>
            public void SaveEditedItem()
            {
                try
                {
                    Knowledge item = ToKnowledge(jObject);
                    item.id = JsonLong(jObject, 5968);
                    KnowledgeManage.SaveKnowledge(item);
                    editState.editOwner.Reload();
                }
                catch (Exception ex)
                {
                    LogError(ConcatStrings(LookupString(54078), ex.ToString()));
                    editState.editOwner._Invoke(editState.editOwner, new Action(editState.editOwner.EnableSave));
                }
            }
        }

        private sealed class DeleteState
        {
            public frmKnowledge deleteOwner;
            public Knowledge current;
            public List<long> ids;

            public void DeleteItems()
            {
                try
                {
                    KnowledgeManage.DeleteKnowledge(ids);
                    deleteOwner.Reload();
                }
                catch (Exception ex)
                {
                    LogError(ConcatStrings(LookupString(54078), ex.ToString()));
                    deleteOwner._Invoke(deleteOwner, new Action(deleteOwner.EnableSave));
                }
            }
        }

        private sealed class ImportContext
        {
            public frmKnowledge importOwner;
            public string filename;
            public ImportMode mode;

            public void ImportFromFile()
            {
                try
                {
                    KnowledgeManage.ImportKnowledge(filename, mode);
                    importOwner.Reload();
                }
                catch (Exception ex)
                {
                    LogError(ConcatStrings(LookupString(54668), ex.ToString()));
                }
            }
        }

        private sealed class ExportContext2
        {
            public frmKnowledge exportOwner;
            public string savefilename;

            public void ExportToFile()
            {
                try
                {
                    KnowledgeManage.ExportKnowledge(savefilename);
                }
                catch (Exception ex)
                {
                    LogError(ConcatStrings(LookupString(54668), ex.ToString()));
                }
                exportOwner._Invoke(exportOwner, new Action(exportOwner.EnableSave));
            }
        }

        private sealed partial class SubmitContext
        {
            public void ShowResult()
            {
                owner.EnableSave();
            }
        }

        private sealed partial class LoadTypeListContext
        {
            /// <summary>
            /// The category tree: a root with id 0 and each category under its parent; the
            /// category shown before stays selected, else the root.
            /// </summary>
            public void BindTypeList()
            {
                TreeView tree = owner.knowledgeTree;
                tree.BeginUpdate();
                tree.Nodes.Clear();
                TreeNode root = new TreeNode(string.Empty);
                root.Tag = 0L;
                tree.Nodes.Add(root);
                Dictionary<long, TreeNode> nodes = new Dictionary<long, TreeNode>();
                nodes[0L] = root;
                foreach (KnowledgeType type in typelist)
                {
                    TreeNode node = new TreeNode(type.name);
                    node.Tag = type.id;
                    nodes[type.id] = node;
                    owner.CacheTypeName(type);
                }
                foreach (KnowledgeType type in typelist)
                {
                    TreeNode parent;
                    (nodes.TryGetValue(type.pid, out parent) && parent != nodes[type.id] ? parent : root).Nodes.Add(nodes[type.id]);
                }
                tree.ExpandAll();
                tree.EndUpdate();
                TreeNode selected;
                tree.SelectedNode = nodes.TryGetValue(owner.selectedNodeId, out selected) ? selected : root;
            }
        }
    }
}
