using WeChat.Code;
using Newtonsoft.Json.Linq;
using NPOI.SS.UserModel;
using System;
using System.Data;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WeChat.Controls
{
    /// <summary>
    /// WTabs
    /// </summary>
    public partial class WTabs : UserControl
    {
        private sealed partial class ImportRequest
        {
            /// <summary>
            ///导入销售单预估资料导入的订单
            /// </summary>
            internal void ImportAndUpload()
            {
                // Any exception outside the inner kind-2 handler is written to the trace output and
                // shown to the user as an error message.
                try
                {
                    TabState state = new TabState();
                    state.Request = this;
                    DataTable dtMaster = null;
                    DataTable dtDetail = null;
                    DS.DataImportReplay ds = null;
                    // kind 0 reads the two sheets as they are, so their column names must already
                    // match the ones checked below. kinds 1 and 2 build both tables from the
                    // dataset instead.
                    if (kind == 0)
                    {
                        dtMaster = NPOIHelper.ExcelToDataTable(Context.filename, "明细中文");
                        dtDetail = NPOIHelper.ExcelToDataTable(Context.filename, "明细资料");
                    }
                    else if (kind == 1)
                    {
                        dtMaster = NPOIHelper.ExcelToDataTable(Context.filename, "明细中文");
                        if (dtMaster == null || dtMaster.Rows.Count == 0)
                        {
                            // BeginInvoke posts the message to the owner's thread and returns at
                            // once, so the early return follows without waiting for the dialog.
                            Context.Owner.BeginInvoke(new Action(delegate { WPublic.ShowErrorMessage("订单号不对，或是没有导出的资料!"); }));
                            return;
                        }
                        ds = new DS.DataImportReplay();


                        Int32 order_id = 0;
                        string mainNumb = string.Empty;
                        int detailOrderIdn = 0;
                        string itemname = string.Empty;
                        int itemid = 0;

                        foreach (DataRow drExcel in dtMaster.Rows)
                        {
                            detailOrderIdn = Convert.ToInt32(drExcel["Type"]);
                            order_id = Convert.ToInt32(drExcel["编号"]);
                            mainNumb = drExcel["numb"].ToString();
                            itemname = drExcel["名称"].ToString();
                            // When the ERPID column is missing, itemid keeps its last value, which
                            // is 0 here, so Quantity is sent as 0.
                            if (dtMaster.Columns.IndexOf("ERPID") > -1)
                                itemid = Convert.ToInt32(drExcel["ERPID"]);

                            // A row is a header when 编号 is -1 or 名称 is blank. Every other row
                            // becomes a line whose WHType is the 编号 value.
                            if (order_id == -1 || string.IsNullOrEmpty(itemname))
                            {
                                DataRow drSaveMain = ds.salesorder.NewRow();
                                drSaveMain["Type"] = detailOrderIdn;
                                drSaveMain["Numb"] = mainNumb;
                                // The -1 marker is sent as 0, while any other 编号 on a header row
                                // with a blank 名称 is kept.
                                drSaveMain["Value"] = order_id == -1 ? 0 : order_id;
                                drSaveMain["Quantity"] = itemid;
                                ds.salesorder.Rows.Add(drSaveMain);
                            }
                            else
                            {
                                // Latin letters and all whitespace are stripped, so "AB 12 34"
                                // becomes "1234".
                                itemname = Regex.Replace(itemname, @"[A-Za-z\s]", "");
                                DataRow drSaveDetail = ds.salesorderitems.NewRow();
                                drSaveDetail["WHType"] = order_id;
                                drSaveDetail["numb"] = mainNumb;
                                drSaveDetail["ItemCode"] = itemname;
                                drSaveDetail["Quantity"] = itemid;
                                drSaveDetail["ItemName"] = string.Empty;
                                ds.salesorderitems.Rows.Add(drSaveDetail);
                            }
                        }

                        // The names cross over here: dtDetail holds the header rows and dtMaster
                        // the line rows. The JSON below follows this, sending dtDetail as "Master"
                        // and dtMaster as "Detail".
                        dtDetail = ds.salesorder;
                        dtMaster = ds.salesorderitems;
                    }
                    else if (kind == 2)
                    {
                        DataTable dtExcel = NPOIHelper.ExcelToDataTable(Context.filename, "数量");
                        Int32 code = 0;
                        string Numb = string.Empty;
                        string detailNumb = string.Empty;
                        string ItemCode = string.Empty;

                        try
                        {
                            ds = new DS.DataImportReplay();
                            foreach (DataRow drExcel in dtExcel.Rows)
                            {
                                // 链接码 must parse as an integer. A blank or non-numeric cell throws
                                // and ends in the catch below.
                                code = Convert.ToInt32(drExcel["链接码"].ToString());
                                Numb = drExcel["批次号"].ToString();
                                detailNumb = drExcel["编号"].ToString();
                                ItemCode = drExcel["ERPID"].ToString();
                                // Rows.Find looks up salesorder by its primary key, so only the
                                // first row for each 链接码 creates a header. Later rows with the
                                // same code only add lines.
                                Boolean isempty = ds.salesorder.Rows.Find(code) is null;

                                if (isempty)
                                {
                                    DataRow drSave = ds.salesorder.NewRow();
                                    drSave["Type"] = code;
                                    drSave["Numb"] = Numb;
                                    drSave["Value"] = 0;
                                    drSave["Quantity"] = 0;
                                    ds.salesorder.Rows.Add(drSave);
                                }

                                // The same stripping as the 名称 rule above applies to ERPID.
                                ItemCode = Regex.Replace(ItemCode, @"[A-Za-z\s]", "");
                                DataRow drdetail = ds.salesorderitems.NewRow();
                                drdetail["WHType"] = code;
                                drdetail["numb"] = detailNumb;
                                drdetail["ItemCode"] = ItemCode;
                                drdetail["Quantity"] = 0;
                                drdetail["ItemName"] = string.Empty;
                                ds.salesorderitems.Rows.Add(drdetail);

                            }

                            dtDetail = ds.salesorder;
                            dtMaster = ds.salesorderitems;
                        }
                        catch
                        {
                            // Any failure while building kind 2 ends here with one combined
                            // message, and nothing is uploaded.
                            Context.Owner.BeginInvoke(new Action(delegate { WPublic.ShowErrorMessage("记录已经存在或是Excel格式不正确，安全性检查！"); }));
                            return;
                        }
                    }
                    else
                        return;

                    // An upload needs at least one header row and one line row.
                    if (dtDetail == null || dtDetail.Rows.Count == 0 || dtMaster == null || dtMaster.Rows.Count == 0)
                    {
                        Context.Owner.BeginInvoke(new Action(delegate { WPublic.ShowErrorMessage("Excel格式不匹配，请核实!"); }));
                        return;
                    }
                    // All four header columns are required. For kinds 1 and 2 the dataset tables
                    // supply them, so this check mostly guards kind 0 sheets.
                    if (!(dtDetail.Columns.Contains("Type") && dtDetail.Columns.Contains("Numb") && dtDetail.Columns.Contains("Value")) || !dtDetail.Columns.Contains("Quantity"))
                    {
                        Context.Owner.BeginInvoke(new Action(delegate { WPublic.ShowErrorMessage("Excel资料格式不正确 !"); }));
                        return;
                    }

                    if (!(dtMaster.Columns.Contains("Type") && dtMaster.Columns.Contains("WHType") && dtMaster.Columns.Contains("numb") && dtMaster.Columns.Contains("ItemCode") && dtMaster.Columns.Contains("ItemName")) || !dtMaster.Columns.Contains("Quantity"))
                    {
                        Context.Owner.BeginInvoke(new Action(delegate { WPublic.ShowErrorMessage("Excel资料格式不正确 "); }));
                        return;
                    }

                    JObject json = new JObject();
                    JArray jsonMaster = new JArray();
                    if (dtDetail != null && dtDetail.Rows.Count > 0)
                    {
                        foreach (DataRow drDetail in dtDetail.Rows)
                        {
                            JObject jobj = new JObject();
                            // Cells are converted through strings, so a blank or non-integer value
                            // throws and goes to the outer catch.
                            jobj["Type"] = Convert.ToInt32(drDetail["Type"].ToString());
                            jobj["Numb"] = drDetail["Numb"].ToString();
                            jobj["Value"] = Convert.ToInt32(drDetail["Value"].ToString());
                            jobj["Quantity"] = Convert.ToInt32(drDetail["Quantity"].ToString());
                            jsonMaster.Add(jobj);
                        }
                    }

                    json["Master"] = jsonMaster;

                    JArray jsonDetail = new JArray();
                    if (dtMaster != null && dtMaster.Rows.Count > 0)
                    {
                        foreach (DataRow drMaster in dtMaster.Rows)
                        {
                            JObject jobj = new JObject();
                            jobj["Type"] = Convert.ToInt32(drMaster["Type"].ToString());
                            jobj["WHType"] = Convert.ToInt32(drMaster["WHType"].ToString());
                            jobj["numb"] = drMaster["numb"].ToString();
                            jobj["ItemCode"] = drMaster["ItemCode"].ToString();
                            jobj["ItemName"] = drMaster["ItemName"].ToString();
                            jobj["Quantity"] = Convert.ToInt32(drMaster["Quantity"].ToString());
                            jsonDetail.Add(jobj);
                        }
                    }

                    json["Detail"] = jsonDetail;

                    HttpHelper httpHelper = null;
                    httpHelper = new HttpHelper();
                    httpHelper.m_TimeOut = 2;
                    httpHelper.m_IsP2P = false;
                    httpHelper.m_IsAsnyc = true;
                    httpHelper.AddPostKey("action", "CreateFromExcel");
                    // mode is sent as its integer value, not its name.
                    httpHelper.AddPostKey("mode", ((int)Context.mode).ToString());
                    httpHelper.AddPostKey("siteid", Config.SiteID);
                    httpHelper.AddPostKey("operatorid", PublicClass.OperatorID);
                    httpHelper.AddPostKey("sessionid", PublicClass.SessionID);
                    httpHelper.AddPostKey("json", json.ToString(Newtonsoft.Json.Formatting.None));
                    string url = Config.ServerURL + "Logistics/Excel.ashx";

                    string result = httpHelper.GetUrl(url);

                    // The text shown to the user is read from the WWW-Authenticate response
                    // header, not from the response body.
                    state.Result = httpHelper.WebResponse.Headers[HttpResponseHeader.WwwAuthenticate];
                    Context.Owner.BeginInvoke(new Action(state.ShowResult));
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine("导入失败：" + ex.ToString());
                    string message = "导入失败：" + ex.Message;
                    Context.Owner.BeginInvoke(new Action(delegate { WPublic.ShowErrorMessage(message); }));
                }
            }
        }
    }
}
