/*
 * Reads the archive workbook at Source.filename in the layout chosen by kind and turns it into two
 * tables, dtD for categories and dtM for files. Both tables must be non-empty and carry the
 * required columns, or a message box explains the problem and the import stops. The rows are then
 * rewritten as two JSON arrays and posted with the command, mode, site, operator and session. The
 * reply is stored in an ImportState, whose Complete runs on the Owner control's thread.
 */
using System;
using System.Text;
using System.Windows.Forms;
using WeChat.Controls;
using System.Data;
using WeChat.DS;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using WeChat.Code;

namespace WeChat.Controls
{
    public partial class WTabs : UserControl
    {
        private sealed partial class ImportJob
        {
            #region 数据导入专用
            /// <summary>
            /// 上传档案数据表
            /// </summary> 
            internal void RunImport()
            {

                // Any exception that escapes the inner steps is logged below and shown to the
                // user in a message box; Complete does not run.
                try
                {
                    // state carries this job and the server reply, and it is handed to the UI
                    // thread only after the upload.
                    ImportState state = new ImportState();
                    state.Job = this;
                    DataTable dtM;
                    DataTable dtD;
                    // dis stays null for kind 0; only kinds 1 and 2 build their rows in
                    // DataImportReplay tables.
                    DataImportReplay dis = null;
                    //判断导入的文件格式是否正确

                    if (kind == 0)
                    {
                        // Layout 0 takes the sheets as they are: Sheet1 becomes the file table and
                        // Sheet2 the category table, so the later column checks are its only
                        // validation.
                        dtM = (DataTable)NPOIHelper.ReadToDataTable(Source.filename, "Sheet1");
                        dtD = (DataTable)NPOIHelper.ReadToDataTable(Source.filename, "Sheet2");

                    }
                    #region 支持属性的格式
                    else if (kind == 1)
                    {
                        // Layout 1 keeps categories and files together on one sheet and tells them
                        // apart row by row.
                        DataTable dt_Pro = (DataTable)NPOIHelper.ReadToDataTable(Source.filename, "Sheet1");

                        if (dt_Pro == null || dt_Pro.Rows.Count == 0)
                        {
                            // BeginInvoke posts the message box to the Owner control's thread, and
                            // the return skips the upload and Complete.
                            Source.Owner.BeginInvoke(new Action(() =>
                            {
                                MessageBox.Show("无有效数据内容！");
                            }));
                            return;
                        }
                        dis = new DataImportReplay();

                        #region 读取内容
                        {
                            // These hold the current row's values, and fileNo keeps 0 for every
                            // row when the sheet has no file-number column.
                            int iFileID_Tmp = 0;//当前文件ID
                            string filepath_tmp = string.Empty;
                            int iID_Tmp = 0;
                            string filedesc_tmp = string.Empty;
                            int fileNo = 0;

                            foreach (System.Data.DataRow dr in dt_Pro.Rows)
                            {
                                iID_Tmp = Comm.Str2Int(dr[ShareMember.dtM_id]);
                                iFileID_Tmp = Comm.Str2Int(dr[ShareMember.xls_FileID]);
                                filedesc_tmp = Comm.Trim(dr[ShareMember._filedesc]);
                                filepath_tmp = Comm.Trim(dr[ShareMember.xls_Path]);

                                if (dt_Pro.Columns.IndexOf(ShareMember.xls_FileNo) > -1)
                                {
                                    fileNo = Comm.Str2Int(dr[ShareMember.xls_FileNo]);
                                }

                                // A row is a category when its file ID is -1 or its path is empty.
                                // For example, ID 5 with file ID -1 gives a category row with file
                                // ID 0, while file ID 7 with an empty path gives a category row
                                // that keeps 7.
                                if (iFileID_Tmp == -1 || string.IsNullOrEmpty(filepath_tmp))
                                {
                                    DataRow rowD = dis.dtD.NewRow();
                                    rowD[ShareMember.dtM_id] = iID_Tmp;
                                    rowD[ShareMember._bl_fileSort_Name] = filedesc_tmp;
                                    rowD[ShareMember.dtD_FileID] = iFileID_Tmp == -1 ? 0 : iFileID_Tmp;
                                    rowD[ShareMember.dtD_FileNo] = fileNo;
                                    dis.dtD.Rows.Add(rowD);
                                }
                                else
                                {
                                    // Only file paths from this sheet are passed through JsEncode
                                    // before they are stored.
                                    filepath_tmp = Code.Encoder.JsEncode(filepath_tmp);
                                    DataRow rowM = dis.dtM.NewRow();
                                    // The file row gets the file ID, description, encoded path,
                                    // number and an empty remark, and its dtM_id column is not
                                    // assigned here.
                                    rowM[ShareMember.dtM_File_ID] = iFileID_Tmp;
                                    rowM[ShareMember._filedesc] = filedesc_tmp;
                                    rowM[ShareMember._filepath] = filepath_tmp;
                                    rowM[ShareMember.dtD_FileNo] = fileNo;
                                    rowM[ShareMember.dtM_Remark] = string.Empty;
                                    dis.dtM.Rows.Add(rowM);
                                }

                            }
                        }
                        #endregion


                        // Copy gives new tables with the same schema and rows, so the checks and
                        // the JSON build below work on them rather than on dis.
                        dtD = (DataTable)dis.dtD.Copy();
                        dtM = (DataTable)dis.dtM.Copy();
                    }
                    #endregion
                    else if (kind == 2)
                    {
                        // Layout 2 has one row per file, and its sort ID doubles as the category
                        // ID and as the file's own ID.
                        DataTable dt_Files = (DataTable)NPOIHelper.ReadToDataTable(Source.filename, "Sheet1");
                        int iFileID = 0;
                        string filepath_file = string.Empty;
                        string filedesc_file = string.Empty;
                        string fileSortName_str = string.Empty;
                        // A missing column, bad cell or null sheet inside this block shows the
                        // format message and ends the import.
                        try
                        {
                            dis = new DataImportReplay();
                            foreach (System.Data.DataRow dr in dt_Files.Rows)
                            {
                                iFileID = Comm.Str2Int(dr[ShareMember.xls_SortID]);

                                fileSortName_str = (string)Comm.Trim(dr[ShareMember.dtM_bl_fileSort_Name]);
                                filedesc_file = (string)Comm.Trim(dr[ShareMember.xls_FileDesc]);
                                filepath_file = (string)Comm.Trim(dr[ShareMember._path]);
                                // Find searches dtD by its primary key, so each sort ID gives one
                                // category and the first name seen wins. For example, rows (3,"A")
                                // and (3,"B") produce one category 3 named "A" and two file rows.
                                if (dis.dtD.Rows.Find(iFileID) == null)
                                {
                                    DataRow rowDD = dis.dtD.NewRow();
                                    rowDD[ShareMember.dtM_id] = iFileID;
                                    rowDD[ShareMember._bl_fileSort_Name] = fileSortName_str;
                                    // Categories built from this layout always carry file ID 0 and
                                    // file number 0.
                                    rowDD[ShareMember.dtD_FileID] = 0;
                                    rowDD[ShareMember.dtD_FileNo] = 0;
                                    dis.dtD.Rows.Add(rowDD);
                                }

                                filepath_file = Code.Encoder.JsEncode(filepath_file);

                                DataRow rowMM = dis.dtM.NewRow();
                                rowMM[ShareMember.dtM_File_ID] = iFileID;
                                rowMM[ShareMember._filedesc] = filedesc_file;
                                rowMM[ShareMember._filepath] = filepath_file;
                                // File rows from this layout always carry number 0 and an empty
                                // remark.
                                rowMM[ShareMember.dtD_FileNo] = 0;
                                rowMM[ShareMember.dtM_Remark] = string.Empty;
                                dis.dtM.Rows.Add(rowMM);

                            }

                            dtD = (DataTable)dis.dtD.Copy();
                            dtM = (DataTable)dis.dtM.Copy();
                        }
                        catch
                        {
                            Source.Owner.BeginInvoke(new Action(() =>
                            {
                                MessageBox.Show("档案内容格式错误,不能为空,指定的列不存在或数据类型不对！");
                            }));
                            return;
                        }
                    }
                    else return;

                    // Both tables need at least one row, so a layout-1 sheet with only category
                    // rows, or only file rows, stops here.
                    if (!(dtD != null && dtD.Rows.Count > 0 && dtM != null && dtM.Rows.Count > 0))
                    {
                        Source.Owner.BeginInvoke(new Action(() =>
                        {
                            MessageBox.Show("无有效内容！");
                        }));
                        return;
                    }

                    //判断字段是否跟数据库字段吻合
                    if (!(dtD.Columns.Contains(ShareMember.dtM_id) && dtD.Columns.Contains(ShareMember._bl_fileSort_Name) && dtD.Columns.Contains(ShareMember.dtD_FileID)
                        && dtD.Columns.Contains(ShareMember.dtD_FileNo)))
                    {
                        // Reached when dtD lacks any of its four columns, which can only come from
                        // a layout-0 Sheet2 with other headers.
                        Source.Owner.BeginInvoke(new Action(() =>
                        {
                            MessageBox.Show("档案内容格式错误,不能为空,指定的dt_Detail列不存在或数据类型不对！");
                        }));
                        return;
                    }
                    if (!(dtM.Columns.Contains(ShareMember.dtM_id) && dtM.Columns.Contains(ShareMember.dtM_File_ID)
                        && dtM.Columns.Contains(ShareMember._filedesc) && dtM.Columns.Contains(ShareMember._filepath)
                        && dtM.Columns.Contains(ShareMember.dtM_Remark) && dtM.Columns.Contains(ShareMember.dtD_FileNo)))
                    {
                        // dtM must have all six columns, including dtM_id and the file number.
                        Source.Owner.BeginInvoke(new Action(() =>
                        {
                            MessageBox.Show("档案内容格式错误,不能为空,指定的dt_main列不存在或数据类型不对！");
                        }));
                        return;
                    }

                    // para holds two arrays, one under the dtD key and one under the dtM key, and
                    // is sent as a single parameter.
                    JObject para = new JObject();
                    JArray arrayDtD = new JArray();

                    // The earlier emptiness check already guarantees rows here, so the guard
                    // always passes.
                    if (dtD != null && dtD.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtD.Rows)
                        {
                            JObject oDtD = new JObject();
                            // Each cell is normalised again, with Str2Int for IDs and numbers and
                            // Trim for text, so layout-0 cells reach the server with the same
                            // types as built rows.
                            oDtD[ShareMember.dtM_id] = Comm.Str2Int(dr[ShareMember.dtM_id]);
                            oDtD[ShareMember._bl_fileSort_Name] = Comm.Trim(dr[ShareMember._bl_fileSort_Name]);
                            oDtD[ShareMember.dtD_FileID] = Comm.Str2Int(dr[ShareMember.dtD_FileID]);
                            oDtD[ShareMember.dtD_FileNo] = Comm.Str2Int(dr[ShareMember.dtD_FileNo]);

                            arrayDtD.Add(oDtD);
                        }
                    }
                    para[ShareMember.dtD] = arrayDtD;

                    JArray arrayDtM = new JArray();
                    if (dtM != null && dtM.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtM.Rows)
                        {
                            JObject oDtM = new JObject();
                            oDtM[ShareMember.dtM_id] = Comm.Str2Int(dr[ShareMember.dtM_id]);
                            oDtM[ShareMember.dtM_File_ID] = Comm.Str2Int(dr[ShareMember.dtM_File_ID]);
                            oDtM[ShareMember._filedesc] = Comm.Trim(dr[ShareMember._filedesc]);
                            // Paths from layouts 1 and 2 are already JsEncode-d, while layout-0
                            // paths are sent as they appear in Sheet2's source sheet.
                            oDtM[ShareMember._filepath] = Comm.Trim(dr[ShareMember._filepath]);
                            oDtM[ShareMember.dtM_Remark] = Comm.Trim(dr[ShareMember.dtM_Remark]);
                            oDtM[ShareMember.dtD_FileNo] = Comm.Str2Int(dr[ShareMember.dtD_FileNo]);
                            arrayDtM.Add(oDtM);
                        }
                    }
                    para[ShareMember.dtM] = arrayDtM;

                    HttpHelper req = null;
                    req = new HttpHelper();
                    req.Timeout = 2;
                    // The request settings are applied before any parameters are added.
                    req.IsNotSign = false;
                    req.Public_Len7 = true;
                    req.AddPara(ShareMember.cmd, ShareMember.UploadArchivesPros);
                    // mode goes as the integer value of Source.mode in text form.
                    req.AddPara(ShareMember.mode, ((int)Source.mode).ToString());
                    req.AddPara(ShareMember.SiteID, WeChat.Code.Config.SiteID);
                    req.AddPara(ShareMember.OperatorID, WeChat.Code.PublicClass.OperatorID);
                    req.AddPara(ShareMember.SessionID, WeChat.Code.PublicClass.SessionID);
                    // Formatting.None writes the whole para object on a single line.
                    req.AddPara(ShareMember.para, para.ToString(Formatting.None));
                    string url = WeChat.Code.Config.ServerURL + ShareMember.PhpName;
                    string Result = req.TryPostyDecode(url);

                    // The text handed back to the screen is decoded as UTF-8 from the helper's
                    // memory stream, not taken from the value returned by TryPostyDecode.
                    state.Result = Encoding.UTF8.GetString(req.GetMemoryStream().ToArray());

                    // Complete is queued only after state.Result is set, so it always sees the
                    // reply.
                    Source.Owner.BeginInvoke(new Action(state.Complete));

                }

                catch (Exception ex)
                {
                    // The full exception text, with its stack trace, goes to the log.
                    WeChat.Code.Comm.AddLog("数据导入专用异常：" + ex.ToString());
                    string msg = ex.Message;
                    Source.Owner.BeginInvoke(new Action(() =>
                    {
                        MessageBox.Show("数据导入异常：" + msg);
                    }));
                }

            }
            #endregion
        }
    }
}
