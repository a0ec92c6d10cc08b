/*
 * Reads Oracle schemas through System.Data.OracleClient. Connection(item) stores the item and
 * opens oracon with DatabaseName as the data source plus the item's user name and password. Table
 * and column lists come from the current user's data dictionary views, queried through
 * GetData(string). IsConnected guards every read, and GetTables gives ConnectionItem.TableName the
 * first table when none is chosen. Connection(string) and GetDataSQL return false and null.
 */
using System;
using System.Collections.Generic;
using DataSourceManager.XML;
using System.Data.OracleClient;
using System.Data;
using System.Windows.Forms;

namespace DataSourceManager.Models
{
    class OracleDataConnection : BaseDataConnection 
    {
        /// <summary>
        /// Null until Connection(item) runs.
        /// </summary>
        OracleConnection oracon;

        /// <summary>
        /// 连接
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override bool Connection(DataSourceConnItem item)
        {
            this.ConnectionItem = item;

            // DatabaseName is passed as the Oracle Data Source.
            string orastr = string.Format("Data Source={0};user={1};password={2}", item.DatabaseName, item.UserName, item.Password);

            oracon = new OracleConnection(orastr);

            try
            {
                oracon.Open();
            }
            catch (Exception)
            {
                // The exception is dropped, so callers only see false.
                return false;
            }

            return true;
        }

        public override bool Connection(string connStr)
        {
            // Returns false; connecting goes through Connection(item).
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
            if (!this.IsConnected()) { return dt; }

            OracleDataAdapter adp = new OracleDataAdapter(selstr, this.oracon);
            try
            {
                adp.Fill(dt);
            }
            catch (Exception err)
            {
                // Errors appear in a message box, and an empty or partly filled table is returned.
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
            // Needs ConnectionItem to be set, because the query is built before the connection
            // check.
            string sql = this.GetQuerySql();
            if (!this.IsConnected()) { return dt; }

            OracleDataAdapter adp = new OracleDataAdapter(sql, this.oracon);
            // Failures are swallowed and the table comes back empty.
            try
            {
                adp.Fill(dt);
            }
            catch (Exception)
            {
            }
            return dt;
        }
        //用SQL查询
        public override DataTable GetDataSQL(string sql)
        {
            // Returns null, so the base GetDataList gives an empty list here.
            return null;
        }

        /// <summary>
        /// 获取表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetTables()
        {
            if (!this.IsConnected()) { return null; }

            // The tab view lists the user's tables with the name in the first column, and that
            // first name seeds TableName.
            string sql = "select * from tab";
            DataTable dt = this.GetData(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                // A null or empty TableName is replaced by the first row's name; a table already
                // chosen is kept.
                if (this.ConnectionItem.TableName == null || this.ConnectionItem.TableName.Length == 0)
                    this.ConnectionItem.TableName = dt.Rows[0][0].ToString();
            }
            return dt;
        }


        /// <summary>
        /// 获取列
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override List<TableColumn> GetColumns(string tablename)
        {
            if (tablename.Length == 0) { return new List<TableColumn>();}
            // Quotes in the name are doubled so the name stays a single SQL literal, so a'b
            // becomes a''b. The match against table_name is exact.
            string sql="select column_name,data_type ,data_length,data_precision,data_scale from user_tab_columns where table_name='"+tablename.Replace("'", "''")+"'";
            DataTable dt = this.GetData(sql);
            List<TableColumn> list = new List<TableColumn>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                TableColumn column = new TableColumn();
                column.Name = row["column_name"].ToString();
                // Type is the Oracle type name; length, precision and scale are fetched but not
                // kept.
                column.Type = row["data_type"].ToString();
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
                // A null oracon throws here and is treated as not connected.
                if (this.oracon.State == ConnectionState.Open)
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //获取EXCEL的Sheet
        public override DataTable GetDat(string sheet)
        {
            // Sheet lookup applies to Excel; this source returns null.
            return null;
        }
    }
}
