using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// One float-icon plan: its name, WeChat number, QR-code image, QQ number, telephone and areas.
    /// </summary>
    public partial class frmFloatPlan : Form
    {
        public frmFloatPlan()
        {
            InitializeComponent();
        }

        public string PlanName
        {
            get { return txtPlanName.Text; }
            set { txtPlanName.Text = value; }
        }

        public string WXNum
        {
            get { return txtWXNum.Text; }
            set { txtWXNum.Text = value; }
        }

        public string QRCode
        {
            get { return txtQRCode.Text; }
            set { txtQRCode.Text = value; }
        }

        public string QQNum
        {
            get { return txtQQNum.Text; }
            set { txtQQNum.Text = value; }
        }

        public string TelNum
        {
            get { return txtTelNum.Text; }
            set { txtTelNum.Text = value; }
        }

        public string Areas
        {
            get { return txtAreas.Text; }
            set { txtAreas.Text = value; }
        }
    }
}
