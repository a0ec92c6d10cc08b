/*
 * Reads dBASE/FoxPro tables through the Visual FoxPro ODBC driver. Connection(item) stores the
 * item and opens dbfcon with DatabaseName as the source. GetTables then reports that same
 * DatabaseName as the single table, and GetColumns queries it. Read methods check IsConnected
 * first and show a message box on errors. GetDataSQL returns null and Connection(string) returns
 * false.
 */
using System;
using System.Collections.Generic;
using DataSourceManager.XML;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
namespace DataSourceManager.Models
{
    class DbfDataConnection : BaseDataConnection 
    {
        /// <summary>
        /// Null until Connection(item) runs, which IsConnected treats as disconnected.
        /// </summary>
        OdbcConnection dbfcon;
        /// <summary>
        /// 连接
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override bool Connection(DataSourceConnItem item)
        {
            this.ConnectionItem = item;

            // SourceType=DBF points the driver at free tables under SourceDB, and Exclusive=NO
            // opens them shared.
            string str ="driver = {Microsoft Visual FoxPro Driver};"
                       +"SourceType=DBF;"
                       +"SourceDB="+item.DatabaseName+";"
                       +"Exclusive=NO;"
                       +"Collate=Machine;"
                       +"BackGroundfetch=NO;"
                       +"Deleted=NO";

            dbfcon = new OdbcConnection(str);

            try
            {
                dbfcon.Open();
            }
            catch (Exception e)
            {
                // A failed open is shown to the user before false is returned.
                MessageBox.Show("连接失败," + e.Message, "测试");
                return false;
            }

            return true;
        }

        public override bool Connection(string connStr)
        {
            // Connection strings are not accepted here; the result is false and dbfcon is left as
            // it was.
            return false;
        }


        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="selstr"></param>
        /// <returns></returns>
        public override DataTable GetData(string selstr)
        {
            DataTable dt = new DataTable();
            // Returns an empty table when disconnected.
            if (!this.IsConnected()) { return dt; }

            OdbcDataAdapter adp = new OdbcDataAdapter(selstr, this.dbfcon);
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
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public override DataTable GetData()
        {
            DataTable dt = new DataTable();
            // ConnectionItem must be set before this call, because the query is built before the
            // connection check.
            string sql = this.GetQuerySql();
            if (!this.IsConnected()) { return dt; }

            OdbcDataAdapter adp = new OdbcDataAdapter(sql, this.dbfcon);
            try
            {
                adp.Fill(dt);
            }
            catch (Exception err)
            {
                MessageBox.Show("查询失败 , " + err.Message, "提示");
            }
            return dt;
        }
        //SQL查询
        public override DataTable GetDataSQL(string sql)
        {
            // Returns null, so the base GetDataList gives an empty list for this source.
            return null;
        }

        /// <summary>
        /// 获取表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetTables()
        {
            // Returns null when disconnected; otherwise one row holding DatabaseName.
            // ConnectionItem.TableName is not touched.
            if (!this.IsConnected()) { return null; }
            DataTable dt = new DataTable();
            dt.Columns.Add("TableName");
            DataRow row = dt.NewRow();
            row.ItemArray = new object[] { this.ConnectionItem.DatabaseName };
            dt.Rows.Add(row);
            return dt;
        }


        /// <summary>
        /// 获取列
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override List<TableColumn> GetColumns(string tablename)
        {
            if (tablename.Length == 0) { return new List<TableColumn>(); }
            // tablename is only checked for emptiness; the query uses DatabaseName, matching the
            // single table that GetTables reports.
            string sql = "select * from "+this.ConnectionItem.DatabaseName;
            DataTable dt = this.GetData(sql);
            List<TableColumn> list = new List<TableColumn>();

            for (int i = 0; i < dt.Columns.Count; i++)
            {
                DataColumn col = dt.Columns[i];
                TableColumn column = new TableColumn();
                column.Name = col.ColumnName;
                // Type is the .NET type name the ODBC adapter mapped, such as System.String.
                column.Type = col.DataType.ToString();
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
                // An exception here, such as from a null dbfcon, means not connected.
                if (this.dbfcon.State == ConnectionState.Open)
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
            // Sheet lookup applies to Excel; this source returns null.
            return null;
        }
    }
}
