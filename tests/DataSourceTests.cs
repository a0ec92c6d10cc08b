/*
 * Tests the data-source layer against a temporary Excel workbook written with NPOI. The tests
 * connect through ConnectionHistory, list sheets, read rows and column values, save and reload the
 * connection history, and drive the FrmSelect and FrmDsconn dialogs through their named controls.
 * xUnit builds a new instance for each test. The constructor writes a fresh workbook, deletes both
 * history XML files beside the program and clears the ConnectionHistory singleton. Dispose clears
 * and saves the singleton before deleting the files, so no test sees another's history. UI tests
 * pump the message loop with Application.DoEvents and answer modal dialogs from WinForms timers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataSourceManager.Models;
using DataSourceManager.UI;
using DataSourceManager.XML;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Excel data sources through 006: the workbook has a sheet "Goods" (Code, Name, Qty) and a
    /// sheet "Second" whose Code column holds other values.
    /// </summary>
    public class DataSourceTests : IDisposable
    {
        /// <summary>
        /// Both files sit in the program's base directory, so every test deletes them to start from
        /// an empty history on disk.
        /// </summary>
        private static readonly string HistoryFile = AppDomain.CurrentDomain.BaseDirectory + "DataConnCofig.xml";
        private static readonly string LoginFile = AppDomain.CurrentDomain.BaseDirectory + "DSConnCofig.xml";
        /// <summary>
        /// A Guid in "N" format is 32 hex digits without dashes, so parallel or repeated runs never
        /// share a workbook path.
        /// </summary>
        private readonly string xlsx = Path.Combine(Path.GetTempPath(), "datasource-" + Guid.NewGuid().ToString("N") + ".xlsx");

        public DataSourceTests()
        {
            XSSFWorkbook book = new XSSFWorkbook();
            // Sheets are written in the order Goods, Second, which is the order the tests expect
            // GetTables and cboTable to list them in.
            Sheet(book, "Goods", new[] { "Code", "Name", "Qty" }, new[] { "C1", "Tea", "10" }, new[] { "C2", "Rice", "20" }, new[] { "C3", "Salt", "30" });
            Sheet(book, "Second", new[] { "Code" }, new[] { "S1" }, new[] { "S2" });
            using (FileStream fs = File.Create(xlsx)) book.Write(fs);
            // File.Delete does nothing when the file is absent, so a first run with no history
            // files passes here too.
            File.Delete(HistoryFile);
            File.Delete(LoginFile);
            // The singleton keeps its list in memory across tests, so deleting the files alone
            // would not reset it.
            ConnectionHistory.GetInstance().Clear();
        }

        public void Dispose()
        {
            // Clear and save run before the deletes, so whatever the save writes into these paths
            // is removed by the lines that follow.
            ConnectionHistory.GetInstance().Clear();
            ConnectionHistory.GetInstance().SaveConnHistory();
            File.Delete(HistoryFile);
            File.Delete(LoginFile);
            File.Delete(xlsx);
        }

        /// <summary>
        /// Rows are written from row 0, so the first array becomes the header. A null entry creates
        /// no cell, leaving that cell undefined rather than empty.
        /// </summary>
        private static void Sheet(XSSFWorkbook book, string name, params string[][] rows)
        {
            ISheet sheet = book.CreateSheet(name);
            for (int i = 0; i < rows.Length; i++)
            {
                IRow row = sheet.CreateRow(i);
                for (int j = 0; j < rows[i].Length; j++)
                    if (rows[i][j] != null) row.CreateCell(j).SetCellValue(rows[i][j]);
            }
        }

        // A second workbook beside the first; null leaves a cell undefined.
        private string Workbook(string name, params string[][] rows)
        {
            XSSFWorkbook book = new XSSFWorkbook();
            Sheet(book, name, rows);
            // The name is derived from the main workbook's path, e.g. datasource-<guid>.xlsx with
            // name "Gaps" becomes datasource-<guid>-Gaps.xlsx. Callers delete it in a finally
            // block.
            string file = xlsx.Replace(".xlsx", "-" + name + ".xlsx");
            using (FileStream fs = File.Create(file)) book.Write(fs);
            return file;
        }

        private DataSourceConnItem ExcelItem()
        {
            // Only type and path are set; TableName stays unset until a test chooses a sheet.
            return new DataSourceConnItem { Type = ConnectionHistory.ExcelFile, Excel = xlsx };
        }

        [Fact]
        public void ExcelSheetsAndRowsComeBackAndHistoryKeepsTheChoice()
        {
            // As FrmSelect: connect the history item, list its tables, preview the chosen sheet.
            DataSourceConnItem item = ExcelItem();
            BaseDataConnection conn = ConnectionHistory.GetInstance().GetConnection(item);
            Assert.True(conn.Connection(item));
            Assert.True(conn.IsConnected());
            // GetTables returns a DataTable with one sheet name per row in its first column.
            Assert.Equal(new[] { "Goods", "Second" }, conn.GetTables().Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            DataTable goods = conn.GetDat("Goods");
            // The header row supplies the column names, so only the three data rows come back,
            // read here by the "Name" column.
            Assert.Equal(new[] { "Tea", "Rice", "Salt" }, goods.Rows.Cast<DataRow>().Select(r => r["Name"].ToString()));

            // As FrmSelect's FormClosed: the chosen sheet and selection are saved and read back.
            DataSourceConnItem other = new DataSourceConnItem { Type = ConnectionHistory.SqlServer, Server = "db.example" };
            // Only the Excel item is marked as selected, so the reloaded list shows whether the
            // flag survives per item.
            item.TableName = "Second";
            item.IsSelected = true;
            ConnectionHistory.GetInstance().AddItem(item);
            ConnectionHistory.GetInstance().AddItem(other);
            ConnectionHistory.GetInstance().SaveConnHistory();
            List<DataSourceConnItem> saved = ConnectionHistory.GetInstance().GetConnHistoryList();
            // Items were added Excel first, then SqlServer, but the reloaded list starts with
            // SqlServer, so the newest addition comes first.
            Assert.Equal(new[] { ConnectionHistory.SqlServer, ConnectionHistory.ExcelFile }, saved.Select(i => i.Type));
            Assert.Equal(xlsx, saved[1].Excel);
            Assert.Equal("Second", saved[1].TableName);
            Assert.True(saved[1].IsSelected);
            Assert.False(saved[0].IsSelected);
        }

        [Fact]
        public void ColumnValuesComeBackFromTheChosenSheet()
        {
            // The binding keeps QuerySql and ConnectionStr; ComDataSource later reconnects with
            // the string alone and reads the column's values.
            DataSourceConnItem item = ExcelItem();
            // The sheet is chosen before GetQuerySql is called, and the expected S1 and S2 show
            // that the query targets Second rather than the first sheet.
            item.TableName = "Second";
            BaseDataConnection conn = ConnectionHistory.GetInstance().GetConnection(item);
            Assert.True(conn.Connection(item));
            string querySql = conn.GetQuerySql("Code");
            string connectionStr = conn.GetConnectionStr(item);

            // Asking by type alone yields a connection bound to no item, so the later read depends
            // only on the saved connection string and query.
            BaseDataConnection later = ConnectionHistory.GetInstance().GetConnection(ConnectionHistory.ExcelFile);
            Assert.True(later.Connection(connectionStr));
            Assert.Equal(new[] { "S1", "S2" }, later.GetDataList(querySql));
        }

        [Fact]
        public void AccessSourceFailsUnderMonoWithoutEndingTheProcess()
        {
            BaseDataConnection conn = ConnectionHistory.GetInstance().GetConnection(ConnectionHistory.Access);
            // Neither overload may throw for an Access file that cannot be opened; both must
            // report failure with false.
            Assert.False(conn.Connection(new DataSourceConnItem { Type = ConnectionHistory.Access, DatabaseName = "goods.mdb" }));
            Assert.False(conn.Connection("goods.mdb"));
            // A half-built OleDbConnection would end the process in its finalizer.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // After failed connects, GetDataList returns an empty list instead of throwing.
            Assert.Empty(conn.GetDataList(" select [Code] from [Goods] "));
        }

        [Fact]
        public void WorkbookAddedThroughTheDialogIsPreviewedAndRememberedOnClose()
        {
            MultiLingual.Default._DefaultLanguage = "en";
            // A selected Access entry is saved first, so the test can check that the newly added
            // workbook takes over the selection.
            DataSourceConnItem access = new DataSourceConnItem { Type = ConnectionHistory.Access, DatabaseName = "goods.mdb", IsSelected = true };
            ConnectionHistory.GetInstance().AddItem(access);
            ConnectionHistory.GetInstance().SaveConnHistory();

            using (FrmSelect select = new FrmSelect())
            {
                select.Show();
                // FrmSelect opens FrmDsconn modally; a timer fills it in and presses OK.
                Timer timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    // The timer polls every 200 ms until FrmDsconn is open, then stops so the
                    // dialog is filled and confirmed only once.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is FrmDsconn);
                    if (dialog == null) return;
                    timer.Stop();
                    Find<ComboBox>(dialog, "cboType").SelectedItem = ConnectionHistory.ExcelFile;
                    Find<ComboBox>(dialog, "cboExcel").Text = xlsx;
                    Find<Button>(dialog, "btnOK").PerformClick();
                };
                timer.Start();
                // The click returns only after the modal FrmDsconn has closed through its OK
                // button.
                Find<Button>(select, "BtnReConn").PerformClick();

                DataGridView grid = Find<DataGridView>(select, "DgvTableContain");
                Stopwatch wait = Stopwatch.StartNew();
                // The preview may arrive through queued messages, so they are pumped for up to 10
                // seconds until the grid has rows.
                while (grid.Rows.Count == 0 && wait.ElapsedMilliseconds < 10000)
                    Application.DoEvents();
                TreeView tree = Find<TreeView>(select, "tvConnectionItem");
                // The node is named from the type and the file name without extension, e.g.
                // "ExcelFile_datasource-<guid>".
                Assert.Equal("ExcelFile_" + Path.GetFileNameWithoutExtension(xlsx), tree.SelectedNode.Text);
                Assert.Equal(new object[] { "Goods", "Second" }, Find<ComboBox>(select, "cboTable").Items.Cast<object>());
                // Three rows are Goods' data rows, so the first sheet is previewed by default, and
                // "Goods" is the TableName saved below.
                Assert.Equal(3, grid.Rows.Count);
                Assert.True(select.Enabled);
                select.Close();
            }

            // This reads what FrmSelect saved when it closed: the new workbook first and selected,
            // and the Access entry after it, deselected.
            List<DataSourceConnItem> saved = ConnectionHistory.GetInstance().GetConnHistoryList();
            Assert.Equal(new[] { ConnectionHistory.ExcelFile, ConnectionHistory.Access }, saved.Select(i => i.Type));
            Assert.Equal(new[] { true, false }, saved.Select(i => i.IsSelected));
            Assert.Equal("Goods", saved[0].TableName);
        }

        [Fact]
        public void DialogOkWithoutAWorkbookStoresNoConnection()
        {
            MultiLingual.Default._DefaultLanguage = "en";
            using (FrmDsconn dialog = new FrmDsconn())
            {
                dialog.Show();
                Find<ComboBox>(dialog, "cboType").SelectedItem = ConnectionHistory.ExcelFile;
                // A timer closes the message OK shows.
                Timer timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    // The timer closes the most recently opened modal form in
                    // Application.OpenForms, the message that OK raises when no workbook is given.
                    Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    if (box != null) { timer.Stop(); box.Close(); }
                };
                timer.Start();
                Find<Button>(dialog, "btnOK").PerformClick();
                // The timer is stopped in case it never fired, so no tick reaches later code.
                timer.Stop();
            }
            // A failed OK must add nothing to the in-memory history.
            Assert.Empty(ConnectionHistory.GetInstance().ConnList);
        }

        [Fact]
        public void HeaderWithAnUndefinedCellKeepsValuesInTheirColumns()
        {
            // The header starts in the second column and its third cell is undefined.
            string file = Workbook("Gaps", new[] { null, "Code", null, "Qty" }, new[] { null, "C1", "x", "10" });
            try
            {
                NPoiExcelDataConnection conn = new NPoiExcelDataConnection();
                Assert.True(conn.Connection(new DataSourceConnItem { Type = ConnectionHistory.ExcelFile, Excel = file, TableName = "Gaps" }));
                // Reading the Qty column by name gives "10", not the value of a shifted neighbour.
                Assert.Equal(new[] { "10" }, conn.GetDataTablesFrom(file, "Qty").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
                DataTable sheet = conn.GetSheetDataFrom(file, "Gaps");
                // Column index 0 holds no header at all and yields no column. The undefined header
                // cell at index 2 is named "col_2" after its index, so "x" stays under it and "10"
                // under Qty.
                Assert.Equal(new[] { "Code", "col_2", "Qty" }, sheet.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                Assert.Equal(new object[] { "C1", "x", "10" }, sheet.Rows[0].ItemArray);
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void TwoWorkbooksEachListTheirOwnSheets()
        {
            string file = Workbook("Other", new[] { "Id" }, new[] { "1" });
            try
            {
                // Two calls by type return two separate connections; connecting the second to
                // another file must leave the first's sheets and columns intact.
                BaseDataConnection first = ConnectionHistory.GetInstance().GetConnection(ConnectionHistory.ExcelFile);
                BaseDataConnection other = ConnectionHistory.GetInstance().GetConnection(ConnectionHistory.ExcelFile);
                Assert.True(first.Connection(ExcelItem()));
                Assert.True(other.Connection(file));
                Assert.Equal(new[] { "Goods", "Second" }, first.GetTables().Rows.Cast<DataRow>().Select(r => r[0].ToString()));
                Assert.Equal(new[] { "Code", "Name", "Qty" }, first.GetColumns("Goods").Select(c => c.Name));
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void EditsOfTheNewestEntryOnAnEmptyHistoryReturnFalse()
        {
            // On an empty history there is no newest entry, so both edits return false rather than
            // throwing.
            Assert.False(ConnectionHistory.GetInstance().UpdateTableName("Goods"));
            Assert.False(ConnectionHistory.GetInstance().UpdateCondition("", ""));
        }

        [Fact]
        public void PickingSourcesInTheDialogQueriesEachOnceAndListsTheirSheets()
        {
            MultiLingual.Default._DefaultLanguage = "en";
            // The first source, selected at start, is a workbook whose only sheet has no rows.
            string empty = Workbook("Empty");
            try
            {
                // The Goods workbook is added first and the empty one last. Since newer items come
                // first, node 0 is the empty workbook and node 1 is Goods.
                ConnectionHistory.GetInstance().AddItem(ExcelItem());
                ConnectionHistory.GetInstance().AddItem(new DataSourceConnItem { Type = ConnectionHistory.ExcelFile, Excel = empty, IsSelected = true });
                ConnectionHistory.GetInstance().SaveConnHistory();
                using (FrmSelect select = new FrmSelect())
                {
                    select.Show();
                    ComboBox tables = Find<ComboBox>(select, "cboTable");
                    DataGridView grid = Find<DataGridView>(select, "DgvTableContain");
                    // With the empty sheet selected at start, the table list becomes disabled; the
                    // test waits for that.
                    Pump(() => !tables.Enabled);
                    Assert.False(tables.Enabled);

                    // Each pass that queries the workbook sets the grid's source once.
                    grid.DataSource = new DataTable();
                    int queries = 0;
                    grid.DataSourceChanged += (s, e) => queries++;
                    TreeView tree = Find<TreeView>(select, "tvConnectionItem");
                    tree.SelectedNode = tree.Nodes[1];
                    Pump(() => grid.Rows.Count > 0);
                    // Messages are pumped for a further 1.5 seconds so that any second query
                    // queued by the selection would be counted.
                    Pump(() => false, 1500);
                    Assert.Equal(3, grid.Rows.Count);
                    Assert.Equal(1, queries);
                    Assert.True(tables.Enabled);
                    Assert.Equal(new object[] { "Goods", "Second" }, tables.Items.Cast<object>());
                    select.Close();
                }
            }
            finally { File.Delete(empty); }
        }

        /// <summary>
        /// Returns when done() is true or after ms milliseconds, whichever is first; it does not
        /// report which, so callers assert afterwards.
        /// </summary>
        private static void Pump(Func<bool> done, int ms = 10000)
        {
            Stopwatch wait = Stopwatch.StartNew();
            while (!done() && wait.ElapsedMilliseconds < ms)
                Application.DoEvents();
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants. Index 0 throws when no control has the name, and the cast
            // throws when the type differs.
            return (T)parent.Controls.Find(name, true)[0];
        }
    }
}
