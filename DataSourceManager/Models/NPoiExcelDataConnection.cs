/*
 * Reads Excel workbooks with NPOI as a data source: Connection stores the path in ConnectionItem
 * and fills _sheetSchema with each sheet's name and its first-row headers, which GetTables and
 * GetColumns then report. Data calls reopen the file each time and read either one column
 * (GetDataTablesFrom) or a whole sheet (GetSheetDataFrom), skipping the header row.
 * ConnectionItem.TableName picks the sheet for single-column reads, and GetQuerySql and GetDataSQL
 * carry path, column and sheet through one comma-joined string. Blank header cells are named
 * "col_" plus their cell index, and HasEmptyColName turns such a name back into that index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.XSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using DataSourceManager.XML;
using MultiLingual;

namespace DataSourceManager.Models
{
    [Serializable]
    public class NPoiExcelDataConnection : BaseDataConnection
    {
        string excstr;

        /// <summary>
        /// The schema of this instance's workbook; it maps sheet name to a comma-joined header
        /// list and is replaced on each GetExcelSchema call.
        /// </summary>
        public  Dictionary<string, string> _sheetSchema;

        List<DataTable> exceldata;

        /// <summary>
        /// Prefix for names given to header cells with empty text; the cell index follows, as in
        /// "col_3" for cell 3.
        /// </summary>
        const string EmptyColName = "col_";

        /// <summary>
        /// ConnectionItem keeps the new item even when loading fails; any exception while reading
        /// the schema is shown in a message box and reported as false.
        /// </summary>
        public override bool Connection(DataSourceConnItem item)
        {
            ConnectionItem = item;
            try
            { 
                GetExcelSchema(ConnectionItem.Excel); 
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Wraps a bare file path in a new DataSourceConnItem and loads its schema, reporting
        /// failure as false without any message.
        /// </summary>
        public override bool Connection(string connStr)
        {
            var item = new DataSourceConnItem();
            item.Excel = connStr;
            ConnectionItem = item;
            try
            { GetExcelSchema(ConnectionItem.Excel); }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public override string GetConnectionStr(DataSourceConnItem item)
        {
            return item.Excel;
        }

        /// <summary>
        /// Reads one column of the connected file from the sheet named by ConnectionItem.TableName;
        /// an exception leaves the empty table here, while an unknown sheet name comes back as
        /// null.
        /// </summary>
        public override DataTable GetData(string colname)
        {
            DataTable dtTable = new DataTable();
            try
            {
                dtTable = GetDataTablesFrom(ConnectionItem.Excel, colname);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message??"");
            }
            return dtTable;
        }

        /// <summary>
        /// An empty sheet name makes GetSheetDataFrom read the first sheet.
        /// </summary>
        public override DataTable GetData()
        {
            DataTable dtTable = new DataTable();
            try
            {
                dtTable = GetSheetDataFrom(ConnectionItem.Excel, "");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message??"");
            }
            return dtTable;
        }

        public override DataTable GetDat(string sheet)
        {
            DataTable dtTable = new DataTable();
            try
            {
                dtTable = GetSheetDataFrom(ConnectionItem.Excel, sheet);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message??"");
            }
            return dtTable;
        }

        /// <summary>
        /// Expects "file,column,sheet" (or the older "file,column", read from the connection's own
        /// sheet), the form built by GetQuerySql; a path containing a comma splits wrongly, and
        /// input without a comma throws before the try.
        /// </summary>
        public override DataTable GetDataSQL(string sql)
        {
            //  sql 传递过来的格式 excelfile,colname,sheet
            string[] names = sql.Split(new char[] { ',' });
            DataTable dtTable = new DataTable();
            try
            {
                // Setting TableName stays on the connection, so later GetData(colname) calls read
                // the same sheet; "book.xls,Name,Sheet1" reads column Name of Sheet1.
                if (names.Length > 2)
                    ConnectionItem.TableName = names[2];
                dtTable = GetDataTablesFrom(names[0], names[1]);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message??"");
            }
            return dtTable;
        }

        /// <summary>
        /// Gives one row per sheet that had a header row, under a single "sheetname" column; null
        /// means the file is not found or its schema failed to reload.
        /// </summary>
        public override DataTable GetTables()
        {
            if (!IsConnected()) return null;
            DataTable tables = new DataTable();
            tables.Columns.Add(new DataColumn("sheetname"));
            foreach (var pair in _sheetSchema)
            {
                DataRow row = tables.NewRow();
                row[0] = pair.Key;
                tables.Rows.Add(row);
            }
            return tables;
        }

        /// <summary>
        /// Columns come from the stored header string, each typed "string"; a header name that
        /// itself holds a comma splits into two columns here.
        /// </summary>
        public override List<TableColumn> GetColumns(string tablename)
        {
            if (!IsConnected()) return null;

            List<TableColumn> cols = new List<TableColumn>();

            // An unknown sheet name gives null rather than an empty list.
            if (!_sheetSchema.ContainsKey(tablename)) return null;
            string[] columnnames=_sheetSchema[tablename].Split(new char[]{','});
            foreach (string name in columnnames)
            {
                TableColumn col = new TableColumn();
                col.Name = name;
                col.Type = "string";
                cols.Add(col);
            }
            return cols;
        }

        /// <summary>
        /// Connected means the file exists at the time of the call; an exception while reloading
        /// the schema counts as not connected.
        /// </summary>
        public override bool IsConnected()
        {
            try
            {
                if (File.Exists(ConnectionItem.Excel))
                {
                    // The schema is only reloaded when empty; Connection loads it for this
                    // instance's file.
                    if (_sheetSchema == null || _sheetSchema.Count == 0)
                    {
                        //excel连接后，过去不包含tables 和columns
                       GetExcelSchema(ConnectionItem.Excel);
                    }
                    return true;
                }
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Packs path, column and sheet into the "file,column,sheet" string that GetDataSQL splits
        /// back apart.
        /// </summary>
        public override string GetQuerySql(string colname)
        {
            // An empty TableName still leaves the trailing comma: "book.xls,Name," splits into
            // three parts, so GetDataSQL sets TableName to "" and the first sheet is read.
            return ConnectionItem.Excel + "," + colname + "," + ConnectionItem.TableName;
        }

        //检测列名是否是空，以及空列的顺序index
        public int HasEmptyColName(string colname)
        {
            // Any name containing "col_" anywhere counts, and the text after the last underscore
            // is the index: "col_3" gives 3; a name that holds "col_" but does not end in digits
            // makes Convert.ToInt32 throw, and every other name gives -1.
            if (colname.IndexOf(EmptyColName) >= 0)
            {
                string index = colname.Substring(colname.LastIndexOf('_') + 1);
                return Convert.ToInt32(index);
            }
            return -1;
        }

        /// <summary>
        /// Rebuilds _sheetSchema from scratch: for each sheet, joins its header cells' text with
        /// commas. Example: headers "Id", "", "Name" in cells 0 to 2 give "Id,col_1,Name".
        /// </summary>
        public Dictionary<string, string> GetExcelSchema(string xlsxFile)
        {
            // Execution goes on after the message, so File.ReadAllBytes below throws for the
            // missing file and the caller sees the exception.
            if (!File.Exists(xlsxFile))
                System.Windows.Forms.MessageBox.Show(PublicLanguage._FileDoesNotExist);

            _sheetSchema = new Dictionary<string, string>();
            Stream fs = new MemoryStream(File.ReadAllBytes(xlsxFile));
            // The lowercased path only needs to contain ".xlsx" after its first character; ".xls"
            // and every other path take the HSSF branch.
            if (xlsxFile.ToLower().IndexOf(".xlsx") > 0)
            {
                using (FileStream fileStream = new FileStream(xlsxFile, FileMode.Open, FileAccess.Read))
                {
                    XSSFWorkbook xssfworkbook = new XSSFWorkbook(fileStream);
                    //读取SHEET
                    for (int i = 0; i < xssfworkbook.NumberOfSheets; i++)
                    {
                        ISheet sheet = xssfworkbook.GetSheetAt(i);
                        IRow headRow = sheet.GetRow(0);
                        // Sheets without a row 0 are left out of the schema, so GetTables does not
                        // list them.
                        if (headRow == null)
                            continue;
                        // LastCellNum is one past the last cell index, which is why the loop uses
                        // a strict less-than.
                        int columncount = headRow.LastCellNum;
                        string cols = "";
                        //读取列
                        for (int j = headRow.FirstCellNum; j < columncount; j++)
                        {
                            // A missing cell inside the header range makes GetCell return null and
                            // ToString throw; the catch drops that name, while "col_" names keep
                            // the cell index, not the list position.
                            try
                            {
                               string colname= headRow.GetCell(j).ToString();
                               //由列名为空，，将用col_XX代替
                               colname = colname.Length > 0 ? colname : EmptyColName + j;
                                cols = cols.Length > 0 ? cols + "," + colname : colname;
                            }
                            catch
                            {
                            }
                        }
                        //添加sheet名称和columns
                        _sheetSchema.Add(sheet.SheetName, cols);
                    }
                    fileStream.Close();
                }
            }
            else
            {
                //NPOI.HSSF.UserModel
                HSSFWorkbook hssfworkbook = new HSSFWorkbook(fs);
                //读取SHEET
                for (int i = 0; i < hssfworkbook.NumberOfSheets; i++)
                {
                    // Same header scan as the .xlsx branch, over the workbook built from the
                    // in-memory copy fs.
                    ISheet sheet = hssfworkbook.GetSheetAt(i);
                    IRow headRow = sheet.GetRow(0);
                    if (headRow == null)
                        continue;
                    int columncount = headRow.LastCellNum;
                    string cols = "";
                    //读取列
                    for (int j = headRow.FirstCellNum; j < columncount; j++)
                    {
                        try
                        {
                            string colname = headRow.GetCell(j).ToString();
                            //由列名为空，，将用col_XX代替
                            colname = colname.Length > 0 ? colname : EmptyColName + j;
                            cols = cols.Length > 0 ? cols + "," + colname : colname;
                        }
                        catch
                        {
                        }
                    }
                    //添加sheet名称和columns
                    _sheetSchema.Add(sheet.SheetName, cols);
                }
                fs.Close();
            }
            return _sheetSchema;
        }

        //
        // 摘要:
        //     获取excel文件指定列名的数据集
        //
        // 参数:
        //   xlsxFile:
        //     文件路径
        //
        // 返回结果:
        //     获取到的数据
        public DataTable GetDataTablesFrom(string xlsxFile, string colName)
        {
            if (!File.Exists(xlsxFile))
                throw new FileNotFoundException("文件不存在");
            // The file is read into memory whole, so the workbook is parsed from the copy and not
            // from an open file handle.
            Stream fs = new MemoryStream(File.ReadAllBytes(xlsxFile));
            IWorkbook workbook = null;
            if (xlsxFile.ToLower().IndexOf(".xlsx") > 0) // 2007版本
                workbook = new XSSFWorkbook(fs);
            else
                workbook = new HSSFWorkbook(fs);

            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn(colName));
            ISheet sheet = null;
            // A null TableName throws here; empty selects the first sheet, and an unknown name
            // yields a null sheet, returned as null.
            if (ConnectionItem.TableName.Length == 0)
                sheet = workbook.GetSheetAt(0);
            else
            {
                sheet = workbook.GetSheet(ConnectionItem.TableName);
            }
            if (sheet == null)
                return null;
            // A sheet without a row 0 makes headerRow null and the next line throw.
            IRow headerRow = sheet.GetRow(0);
            int cellCount = headerRow.LastCellNum;
            //查找列名所在列号
            int colIndex = HasEmptyColName(colName);
            if (colIndex == -1)
            {
                for (int j = headerRow.FirstCellNum; j < cellCount; j++)
                {
                    string cellValue = headerRow.GetCell(j)?.ToString();
                    if (cellValue == colName)
                    {
                        colIndex = j;
                        break;
                    }
                }
            }
            // LastRowNum is itself the last index, so the loop is inclusive; starting at
            // FirstRowNum + 1 skips the header row.
            int rowCount = sheet.LastRowNum;
            for (int i = (sheet.FirstRowNum + 1); i <= rowCount; i++)
            {
                IRow row = sheet.GetRow(i);
                if (row == null)
                {
                    continue;
                }
                DataRow dataRow = dt.NewRow();
                // Rows with no cell in the column are dropped rather than added blank, so the
                // result can hold fewer rows than the sheet.
                if (row.GetCell(colIndex) == null) continue;
                dataRow[0] = row.GetCell(colIndex).ToString();
                dt.Rows.Add(dataRow);
            }
            fs.Close();
            return dt;
        }

        /// 提取excel工作薄工作簿中数据 
        public DataTable GetSheetDataFrom(string xlsxFile, string sheetname)
        {
            if (!File.Exists(xlsxFile))
                throw new FileNotFoundException("文件不存在");

            Stream fs = new MemoryStream(File.ReadAllBytes(xlsxFile));
            IWorkbook workbook = null;
            if (xlsxFile.ToLower().IndexOf(".xlsx") > 0) // 2007版本
                workbook = new XSSFWorkbook(fs);
            else
                workbook = new HSSFWorkbook(fs);

            DataTable dt = new DataTable();
            ISheet sheet = null;
            //读取sheet
            if (sheetname.Length == 0)
                sheet = workbook.GetSheetAt(0);
            else
            {
                sheet = workbook.GetSheet(sheetname);
            }
            if (sheet == null)
                return null;
            // Header cells become the table's columns in order.
            IRow headerRow = sheet.GetRow(0);
            int cellCount = headerRow.LastCellNum;

            //构建列
            for (int j = headerRow.FirstCellNum; j < cellCount; j++)
            {
                try
                {
                    // An undefined or duplicate header cell makes the column add fail; a "col_"
                    // placeholder keeps one column for each header cell.
                    DataColumn column = new DataColumn(headerRow.GetCell(j).ToString());
                    dt.Columns.Add(column);
                }
                catch
                { dt.Columns.Add(EmptyColName + j); }
            }
            //读取数据
            int rowCount = sheet.LastRowNum;
            // The bound runs to LastRowNum + 1; no row exists at that index, so GetRow returns
            // null and the step is skipped.
            for (int i = (sheet.FirstRowNum + 1); i <= (rowCount + 1); i++)
            {
                IRow row = sheet.GetRow(i);
                if (row == null)
                {
                    continue;
                }
                DataRow dataRow = dt.NewRow();
                // Data cells are read from the row's first cell up to the header's cell count, so
                // cells right of the header are ignored; a header starting at cell 2 with cells 2
                // to 4 gives columns 0 to 2, and a data cell at 3 lands in column 1.
                for (int j = row.FirstCellNum; j < cellCount; j++)
                {
                    //避免出现表格存在列往左扩展的情况
                    if (j < headerRow.FirstCellNum)
                        continue;
                    try
                    {
                        // Missing cells stay DBNull in the new row.
                        if (row.GetCell(j) == null) continue;
                        // Column positions count from the header's first cell.
                        dataRow[j - headerRow.FirstCellNum] = row.GetCell(j).ToString();
                    }
                    catch
                    {
                    }
                }
                // Each existing row is added even when all its cells were blank, unlike the
                // single-column read in GetDataTablesFrom.
                dt.Rows.Add(dataRow);
            }
            fs.Close();
            return dt;
        }

    }
}
