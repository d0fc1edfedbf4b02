using WeChat.Domain;
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Web;
using ICSharpCode.SharpZipLib.Zip;
using CefSharp.WinForms;
using CefSharp;
using Microsoft.Reporting.WinForms;
using AxWMPLib;
using WMPLib;
using Newtonsoft.Json.Linq;

namespace WeChat.Controls.CRM
{
    public partial class CRMMainTabInfo : UserControl
    {
        private void ShowClientTagsDialog(object sender, EventArgs e)
        {
            WeChat.Forms.frmSetClientTags form = new WeChat.Forms.frmSetClientTags();
            form.Tags = this.GetClientTags();
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                this.SetClientTags((string)form.Tags);
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
