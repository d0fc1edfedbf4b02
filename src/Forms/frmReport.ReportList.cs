using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace WeChat.Forms
{
    public partial class frmReport : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RenderReport()
        {
            try
            {
                // Clearing first keeps a repeated call from adding duplicate entries.
                this.flowPanel.Controls.Clear();

                // All entries start unselected, so no report is built until one is clicked.
                AddLabel("historyreport", GetTableAlpha(), false);
                AddLabel("msgconstatistics", GetTableBeta(), false);
                AddLabel("gitconstatistics", GetTableGamma(), false);
                AddLabel("msgcontimeline", GetTableDelta(), false);
                AddLabel("holidaystatictics", GetTableEpsilon(), false);
                AddLabel("dailyactivestatictics", GetTableZeta(), false);
                AddLabel("wdailyactivestatictics", GetTableEta(), false);
                AddLabel("monthlyoperator", GetTableTheta(), false);

                // Each entry gets 34 pixels of list height, although a label is 30 tall, so eight
                // entries give 272.
                this.flowPanel.Height = this.flowPanel.Controls.Count * 34;
            }
            catch (Exception ex)
            {
                LogMessage("initReports：" + ex.ToString());
            }
        }

        // 选择报表名称
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HighlightLabel(string name, bool chkEqualName)
        {
            // Every control in the list must be a Label, or the cast in this loop throws.
            foreach (Label box in flowPanel.Controls)
            {
                // 判断控件是否是指定获取的控件
                if (string.Compare(name, box.Name) == 0)
                {
                    // An unset Tag converts to 0, so only an entry already marked 1 counts as
                    // selected and is not built again.
                    if (chkEqualName == false && Convert.ToInt32(box.Tag) == 1)
                    {
                        // 报表已经选中状态，禁止重复获取
                        return;
                    }

                    foreach (Label box2 in flowPanel.Controls)
                    {
                        if (string.Compare(box2.Name, box.Name) == 0)
                        {
                            continue;
                        }

                        box2.Font = GetNormalFont();

                        // 添加标记
                        box2.Tag = 0;
                    }

                    // 添加标记
                    box.Tag = 1;

                    box.Font = GetSelectedFont();

                    // 报表工作区显示报表
                    BuildReport(name);

                    // Only the first entry with a matching name is handled.
                    break;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddLabel(string name, string text, bool isSelected)
        {
            Label label1 = new Label();
            label1.Name = name;
            label1.AutoSize = false;
            label1.MouseDown += new MouseEventHandler(OnLabelMouseDown);
            label1.MouseEnter += new EventHandler(OnLabelMouseEnter);
            label1.MouseLeave += new EventHandler(OnLabelMouseLeave);
            label1.Click += new EventHandler(UpdateLabelStates);
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            label1.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            label1.Size = new System.Drawing.Size(this.splitContainer.Panel1.Width, 30);
            label1.Text = text;
            this.flowPanel.Controls.Add(label1);

            if (isSelected == true)
            {
                label1.Font = GetSelectedFont();
                label1.Tag = 1;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void QueueAction(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return;
            }

            // The outer delegate runs on a pool thread, and BeginInvoke sends the highlight back
            // to the UI thread after the current event returns.
            new Action(() =>
            {
                this.BeginInvoke(new Action(() =>
                {
                    HighlightLabel(name, false);
                }));
            }).BeginInvoke(null, null);
        }
    }
}
