using System;
using System.Windows.Forms;

namespace WeChat.Controls
{
    /// <summary>
    /// 截图工具条: the drawing styles (rectangle, ellipse, arrow, line, text), undo, save, exit and
    /// accept, and whether the main window hides while the screen is grabbed.
    /// </summary>
    public partial class DrawToolsControl : UserControl
    {
        public event EventHandler ButtonExitClick;
        public event EventHandler ButtonAcceptClick;
        public event EventHandler ButtonSaveClick;
        public event EventHandler ButtonRedoClick;
        public event EventHandler ButtonDrawStyleClick;
        public event EventHandler CheckBoxHideClick;

        public DrawToolsControl()
        {
            InitializeComponent();
            btnRectangle.Tag = DrawStyle.Rectangle;
            btnEllipse.Tag = DrawStyle.Ellipse;
            btnArrow.Tag = DrawStyle.Arrow;
            btnLine.Tag = DrawStyle.Line;
            btnText.Tag = DrawStyle.Text;
        }

        public DrawStyle DrawStyle { get; private set; }

        public DrawToolsDockStyle DrawToolsDockStyle { get; set; }

        public bool HideParent
        {
            get { return chkHide.Checked; }
            set { chkHide.Checked = value; }
        }

        /// <summary>
        /// No style chosen: the pointer edits the selection again.
        /// </summary>
        public void ResetDrawStyle()
        {
            DrawStyle = DrawStyle.None;
            foreach (CheckBox box in new CheckBox[] { btnRectangle, btnEllipse, btnArrow, btnLine, btnText })
            {
                box.Checked = false;
            }
        }

        /// <summary>
        /// A second click on the chosen style turns it off.
        /// </summary>
        private void OnStyleClick(object sender, EventArgs e)
        {
            CheckBox clicked = (CheckBox)sender;
            DrawStyle style = clicked.Checked ? (DrawStyle)clicked.Tag : DrawStyle.None;
            ResetDrawStyle();
            DrawStyle = style;
            clicked.Checked = style != DrawStyle.None;
            Raise(ButtonDrawStyleClick);
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void btnRedo_Click(object sender, EventArgs e)
        {
            Raise(ButtonRedoClick);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Raise(ButtonSaveClick);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Raise(ButtonExitClick);
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            Raise(ButtonAcceptClick);
        }

        private void chkHide_Click(object sender, EventArgs e)
        {
            Raise(CheckBoxHideClick);
        }
    }
}
