using System.Collections.Generic;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace WeChat.Code
{
    /// <summary>
    /// Excel (.xls, 读时也可 .xlsx) 读写
    /// </summary>
    public static class NPOIHelper
    {
        /// <summary>
        /// 读一张表; 第一行为列名. 找不到表时读第一张
        /// </summary>
        public static DataTable ExcelToDataTable(string path, string sheetName)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                IWorkbook book = WorkbookFactory.Create(stream);
                ISheet sheet = (string.IsNullOrEmpty(sheetName) ? null : book.GetSheet(sheetName)) ?? book.GetSheetAt(0);
                DataTable table = new DataTable(sheet.SheetName);
                IRow header = sheet.GetRow(sheet.FirstRowNum);
                if (header == null)
                {
                    return table;
                }
                for (int i = 0; i < header.LastCellNum; i++)
                {
                    string name = header.GetCell(i) == null ? string.Empty : header.GetCell(i).ToString();
                    table.Columns.Add(table.Columns.Contains(name) ? name + i : name, typeof(string));
                }
                for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row == null)
                    {
                        continue;
                    }
                    DataRow dataRow = table.NewRow();
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        ICell cell = row.GetCell(i);
                        dataRow[i] = cell == null ? string.Empty : cell.ToString();
                    }
                    table.Rows.Add(dataRow);
                }
                return table;
            }
        }

        /// <summary>
        /// 把表存为一页的xls; headers把列名换成表头文字
        /// </summary>
        public static void PageSaveToXls(string path, DataTable table, Dictionary<string, string> headers)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet(string.IsNullOrEmpty(table.TableName) ? "Sheet1" : table.TableName);
            IRow header = sheet.CreateRow(0);
            for (int i = 0; i < table.Columns.Count; i++)
            {
                string name = table.Columns[i].ColumnName;
                string text;
                header.CreateCell(i).SetCellValue(headers != null && headers.TryGetValue(name, out text) ? text : name);
            }
            for (int r = 0; r < table.Rows.Count; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    row.CreateCell(i).SetCellValue(System.Convert.ToString(table.Rows[r][i]));
                }
            }
            using (FileStream stream = File.Create(path))
            {
                book.Write(stream);
            }
        }
    }
}
