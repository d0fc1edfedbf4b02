using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using WeChat.DS;
using WeChat.Code;
using WeChat.Forms;
using WeChat.Models;

namespace WeChat.Controls
{
    public partial class WTabs : UserControl
    {
        private void HandleLoad(object sender, EventArgs e)
        {
        }

        private void OnDeleteItemClick(object sender, EventArgs e)
        {
            string fle = null, flt = null;
            MessageBoxButtons mb;
            DialogResult result;
            bool b;
            try
            {
                NodeContext context = new NodeContext();
                context.Owner = this;
                context.snode = folderTree.SelectedNode;
                if (context.snode == null)
                {
                    return;
                }
                flt = "操作确认";
                fle = "是否确认删除选中的内容？";
                // A node with children warns that the whole group and its contents will be
                // removed.
                if (context.snode.Nodes.Count > 0)
                {
                    fle = "该分组下存在内容，是否确认全部删除？";
                }
                mb = MessageBoxButtons.YesNo;
                // Button2 makes No the default, so pressing Enter does not delete.
                result = MessageBox.Show(this, fle, flt, mb, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

                b = result == DialogResult.Yes;
                if (!b)
                {
                    return;
                }
                if (context.snode.Text.StartsWith("默认"))
                {
                    ItemContext item = new ItemContext();
                    item.Node = context;
                    DataRow row = replyData.ReplyType.FindByid(Convert.ToInt32(item.Node.snode.Tag));
                    if (row == null)
                    {
                        return;
                    }
                    item.id = Convert.ToInt32(row["id"]);
                    // Entries whose text starts with "默认" are looked up in the ReplyType table,
                    // and all others in Reply. In both tables the node Tag holds the row id.
                    new Action(item.Remove).BeginInvoke(null, null);
                }
                else
                {
                    ItemState state = new ItemState();
                    state.Node = context;
                    state.row = replyData.Reply.FindByid(Convert.ToInt32(state.Node.snode.Tag));
                    if (state.row == null)
                    {
                        return;
                    }
                    state.id = Convert.ToInt32(state.row["id"]);
                    new Action(state.Remove).BeginInvoke(null, null);
                }
            }
            catch (Exception ex)
            {
                frmMain.ShowMsgOnStatus("分组失败:" + ex.ToString());
            }
        }

        private void OnClearAllClick(object sender, EventArgs e)
        {
            DialogResult result;
            string caption = null, msg = null;
            MessageBoxButtons mb;
            bool b = false;
            // When both tables are already empty, nothing happens and no dialog is shown.
            if (replyData.ReplyType.Count == 0 && replyData.Reply.Count == 0)
            {
                return;
            }
            caption = "操作确认";
            msg = "是否确认清空所有内容？";
            mb = MessageBoxButtons.YesNo;
            result = MessageBox.Show(this, msg, caption, mb, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

            b = result == DialogResult.Yes;
            if (!b)
            {
                return;
            }

            try
            {
                new Action(RequestServerData).BeginInvoke(null, null);
            }
            catch (Exception ex)
            {
                frmMain.ShowMsgOnStatus("清空快捷回复失败:" + ex.ToString());
            }
        }


        private void OnImportClick(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = AppConfig.FilterParm;
                bool b = false;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    ImportSettings settings = new ImportSettings();
                    settings.Owner = this;
                    settings.filename = ofd.FileName;
                    // This default is replaced by the mode chosen in frmImportMode when that
                    // dialog returns OK.
                    settings.mode = ImportMode.importall;
                    frmImportMode m = new frmImportMode();
                    b = m.ShowDialog(this) == DialogResult.OK;

                    if (b)
                    {
                        ImportRequest request = new ImportRequest();
                        request.Context = settings;
                        // Context is the same settings object, so this also updates settings.mode.
                        request.Context.mode = m.mode;
                        request.kind = m.kind;
                        new Action(request.ImportAndUpload).BeginInvoke(null, null);
                    }
                    m.Dispose();
                }
            }
            catch (Exception ex)
            {
                frmMain.ShowMsgOnStatus("导入快捷回复失败:" + ex.ToString());
            }
        }

        private void OnExportClick(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = AppConfig.FilterParm;
                sfd.FileName = "快捷回复.txt";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    ExportSettings settings = new ExportSettings();
                    settings.Owner = this;
                    settings.filename = sfd.FileName;
                    new Action(settings.Export).BeginInvoke(null, null);
                }
            }
            catch (Exception ex)
            {
                frmMain.ShowMsgOnStatus("导出快捷回复失败:" + ex.ToString());
            }
        }

        private void OnTreePaint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Writes each sibling's tree position into its row's "seq" and then uploads only the rows
        /// whose seq changed. A null parent means the root level. For example, moving the node at
        /// index 2 up to index 1 changes two rows, so two OrderItems are sent.
        /// </summary>
        private void CollectOrderItems(TreeNode parent)
        {
            TreeNodeCollection nodes = null;
            if (parent == null)
            {
                nodes = folderTree.Nodes;
            }
            else
            {
                nodes = parent.Nodes;
            }

            if (nodes == null || nodes.Count == 0)
            {
                return;
            }
            int id = 0, seq = 0;
            DataRow row;
            foreach (TreeNode node in nodes)
            {
                id = Convert.ToInt32(node.Tag);
                row = null;
                if (node.Text.StartsWith("默认"))
                {
                    row = replyData.ReplyType.FindByid(id);
                }
                else
                {
                    row = replyData.Reply.FindByid(id);
                }
                // Rows already matching their index stay unmodified, so GetChanges below skips
                // them.
                if (row == null || (seq = Convert.ToInt32(row["seq"])) == node.Index)
                {
                    continue;
                }
                row["seq"] = node.Index;
            }

            try
            {
                OrderSaveContext context = new OrderSaveContext();
                context.Owner = this;
                context.orderdata = new SetOrderData();
                DataTable table = null;

                // Changes must be read before AcceptChanges runs, because accepting marks every
                // row Unchanged.
                table = replyData.ReplyType.GetChanges(DataRowState.Modified);
                if (table != null && table.Rows.Count > 0)
                {
                    context.orderdata.ReplyType = new List<OrderItem>();
                    OrderItem order;

                    foreach (DataRow row1 in table.Rows)
                    {
                        order = new OrderItem();
                        order.id = Convert.ToInt32(row1["id"]);
                        order.seq = Convert.ToInt32(row1["seq"]);
                        context.orderdata.ReplyType.Add(order);
                    }
                }

                table = replyData.Reply.GetChanges(DataRowState.Modified);
                if (table != null && table.Rows.Count > 0)
                {
                    context.orderdata.Reply = new List<OrderItem>();
                    OrderItem order;
                    foreach (DataRow row1 in table.Rows)
                    {
                        order = new OrderItem();
                        order.id = Convert.ToInt32(row1["id"]);
                        order.seq = Convert.ToInt32(row1["seq"]);
                        context.orderdata.Reply.Add(order);
                    }
                }
                // Accepting here makes the next call collect only new moves. It also commits any
                // other pending edits in replyData.
                if (replyData.HasChanges())
                {
                    replyData.AcceptChanges();
                }
                // Nothing is uploaded when neither list has entries.
                if ((context.orderdata.ReplyType == null || context.orderdata.ReplyType.Count == 0) && (context.orderdata.Reply == null || context.orderdata.Reply.Count == 0))
                {
                    return;
                }
                new Action(context.Upload).BeginInvoke(null, null);
            }
            catch (Exception ex)
            {
                frmMain.ShowMsgOnStatus("设置快捷回复失败：" + ex.ToString());
            }
        }

        /// <summary>
        /// Puts a copy of the node at the given index among its siblings and removes the original.
        /// The caller must use the returned clone from then on. The index is taken in the
        /// collection before removal. Moving from index 3 to 2 shifts the original to 4, and
        /// removing it leaves the clone at 2.
        /// </summary>
        private TreeNode InsertNodeAt(int index, TreeNode node)
        {
            TreeNode clone = (TreeNode)node.Clone();
            // The parent must be read before Remove, which detaches the node.
            if (node.Parent == null)
            {
                folderTree.Nodes.Insert(index, clone);
            }
            else
            {
                node.Parent.Nodes.Insert(index, clone);
            }
            node.Remove();
            return clone;
        }

        private void OnMoveUpClick(object sender, EventArgs e)
        {
            try
            {
                TreeNode selnode = folderTree.SelectedNode;
                if (selnode == null)
                {
                    return;
                }
                int index = selnode.Index;
                // The first sibling cannot move further up.
                if (index == 0)
                {
                    return;
                }
                TreeNode moved = InsertNodeAt(index - 1, selnode);
                // Selection is set to the clone because the original node is no longer in the
                // tree.
                folderTree.SelectedNode = moved;
                folderTree.Focus();
                CollectOrderItems(moved.Parent);
            }
            catch (Exception ex)
            {
                frmMain.ShowMsgOnStatus("上移快捷回复失败:" + ex.ToString());
            }
        }
    }
}
