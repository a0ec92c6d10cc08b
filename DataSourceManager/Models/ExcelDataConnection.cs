/*
 * Reads Excel workbooks through the ACE OLE DB provider, treating each worksheet as a table whose
 * first row supplies the column names. Connection(item) opens exccon from item.Excel, and getcon
 * does the same for a given path while also showing success or failure in a message box. GetTables
 * strips the trailing $ from sheet names and stores the first one in an empty
 * ConnectionItem.TableName. GetData(colname) and GetColumns add the $ back so the provider can
 * find the sheet. Reads go through IsConnected and show provider errors in a message box.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using DataSourceManager.XML;
using System.Windows.Forms;
using PublicTool;
using MultiLingual;

namespace DataSourceManager.Models
{
    [Serializable]
    public class ExcelDataConnection : BaseDataConnection
    {

        /// <summary>
        /// Shared by every read; null until one of the connect methods runs.
        /// </summary>
        OleDbConnection exccon;
        /// <summary>
        /// Written only by getcon; Connection(item) and GetConnectionStr build their own local
        /// strings of the same name.
        /// </summary>
        string excstr;//EXCEL连接字符串

        /// <summary>
        /// 获取连接对像
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public OleDbConnection getcon(string ds)
        {
            // HDR=yes makes the first sheet row the header, which supplies the column names that
            // GetColumns lists.
            excstr = "Provider=Microsoft.Ace.Oledb.12.0;Persist Security Info=False;data source=" + ds + ";Extended Properties ='Excel 12.0;HDR=yes;IMEX=0'"; //excel 连接字符串

            exccon = new OleDbConnection();
            exccon.ConnectionString = excstr;

            try
            {
                exccon.Open();
                MessageBox.Show(PublicLanguage._Connected, PublicLanguage._Test);
            }
            catch (Exception err)
            {
                MessageBox.Show(PublicLanguage._ConnectionFailed + err.Message, PublicLanguage._Test);
            }

            // Returns the connection whether or not Open succeeded, so callers must check its
            // State.
            return exccon;
        }

        /// <summary>
        /// 连接
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override bool Connection(DataSourceConnItem item)
        {
            this.ConnectionItem = item;

            // Uses item.Excel as the workbook path; DatabaseName is not read.
            string excstr = "Provider=Microsoft.Ace.Oledb.12.0;Persist Security Info=False;data source=" + item.Excel + ";Extended Properties ='Excel 12.0;HDR=yes;IMEX=0'"; //excel 连接字符串

            exccon = new OleDbConnection();
            exccon.ConnectionString = excstr;

            try
            {
                exccon.Open();

            }
            catch (Exception e)
            {
                MessageBox.Show(PublicLanguage._ConnectionFailed + "," + e.Message, PublicLanguage._Test);
                return false;
            }

            return true;
        }

        public override bool Connection(string connStr)
        {
            // Does not set ConnectionItem, so it keeps whatever an earlier Connection(item)
            // stored, and the query builders need that value.
            exccon = new OleDbConnection();
            exccon.ConnectionString = connStr;

            try
            {
                exccon.Open();

            }
            catch (Exception e)
            {
                MessageBox.Show(PublicLanguage._ConnectionFailed + ", " + e.Message, PublicLanguage._Error);
                return false;
            }

            return true;
        }


        //获取连接对像字符串
        public override string GetConnectionStr(DataSourceConnItem item)
        {
            // Returns the same string that Connection(item) opens, so passing it to
            // Connection(string) reopens the same workbook.
            string excstr = "Provider=Microsoft.Ace.Oledb.12.0;Persist Security Info=False;data source=" + item.Excel + ";Extended Properties ='Excel 12.0;HDR=yes;IMEX=0'"; //excel 连接字符串
            return excstr;
        }
        /// <summary>
        /// 获取数据  传参
        /// </summary>
        /// <param name="colname"></param>
        /// <returns></returns>
        public override DataTable GetData(string colname)//少用这个
        {
            // Condition and OrderBy are appended as-is, with no where or order by keyword added.
            // For example, colname Name, TableName Sheet1 and an empty condition and order give
            // select [Name] from [Sheet1$] followed by spaces.
            string sql = " select [" + colname + "] from [" + this.ConnectionItem.TableName + "$] "
                     + this.ConnectionItem.Condition + " " + this.ConnectionItem.OrderBy;//最后会出来一个空格

            return this.GetDataSQL(sql);
        }

        public override DataTable GetDataSQL(string sql)
        {
            DataTable dt = new DataTable();

            // Returns an empty table, not null, when disconnected.
            if (!this.IsConnected()) { return dt; }
            OleDbDataAdapter adp = new OleDbDataAdapter(sql, this.exccon);
            try
            {
                adp.Fill(dt);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message ?? "");
            }
            return dt;
        }

        /// <summary>
        /// 获取数据   SQL里声明的条件   ----  不可以用----
        /// </summary>
        /// <returns></returns>
        public override DataTable GetData()
        {
            DataTable dt = new DataTable();
            // ConnectionItem must be set first, because the query is built before the connection
            // check.
            string sql = this.GetQuerySql();
            if (!this.IsConnected()) { return dt; }
            OleDbDataAdapter adp = new OleDbDataAdapter(sql, this.exccon);
            try
            {
                adp.Fill(dt);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message ?? "");
            }
            return dt;
        }

        /// <summary>
        /// 获取表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetTables()
        {
            // Returns null when disconnected.
            if (!this.IsConnected()) { return null; }
            DataTable schemaDataTable = this.exccon.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
            DataTable returnTable = new DataTable();
            returnTable.Columns.Add("ColName", System.Type.GetType("System.String"));

            for (int i = 0; i < schemaDataTable.Rows.Count; i++)
            {
                DataRow row = returnTable.NewRow();
                // Sheet names come back from the provider with a trailing $, so Sheet1$ becomes
                // Sheet1.
                row[0] = schemaDataTable.Rows[i][2].ToString().TrimEnd('$');
                // The first sheet becomes the default table only when no table was chosen yet.
                if (i == 0 && ConnectionItem.TableName.Length == 0)
                {
                    ConnectionItem.TableName = row[0].ToString();
                }
                returnTable.Rows.Add(row);
            }
            return returnTable;
        }


        /// <summary>
        /// 获取列
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override List<TableColumn> GetColumns(string tablename)
        {
            // tablename is the sheet name without the $, so Sheet1 queries [Sheet1$].
            string sql = "select * from [" + tablename + "$]";
            DataTable dt = this.GetDataSQL(sql);
            List<TableColumn> list = new List<TableColumn>();
            foreach (DataColumn col in dt.Columns)
            {
                TableColumn column = new TableColumn();
                column.Name = col.ColumnName;
                // Every column is reported as string, whatever type the provider inferred.
                column.Type = "string";
                list.Add(column);

            }
            return list;
        }

        /// <summary>
        /// 是否已连接
        /// </summary>
        /// <returns></returns>
        public override bool IsConnected()
        {
            try
            {
                // A null exccon throws here and is reported as not connected.
                if (this.exccon.State == ConnectionState.Open)
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        //获取指定的Excel表
        public override DataTable GetDat(string sheet)
        {
            // Returns null; sheets are read through GetDataSQL and GetData(colname).
            return null;
        }

    }
}
