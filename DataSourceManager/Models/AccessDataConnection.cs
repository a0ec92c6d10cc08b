/*
 * Opens a Microsoft Access database file through the ACE OLE DB provider and serves queries, table
 * names and column lists from it. Connection(item) stores the item in ConnectionItem and opens the
 * acccon connection. Every read checks IsConnected first, so a call made before a successful
 * Connection gets an empty table or null instead of failing. GetTables fills an empty
 * ConnectionItem.TableName with the first table found, and the inherited GetQuerySql and
 * GetColumns() then use that name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DataSourceManager.XML;
using System.Data.OleDb;
using PublicTool;

namespace DataSourceManager.Models
{
    class AccessDataConnection : BaseDataConnection
    {

        /// <summary>
        /// Null until Connection(item) runs; IsConnected catches the resulting exception and
        /// reports false.
        /// </summary>
        OleDbConnection acccon;

        /// <summary>
        /// 连接
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override bool Connection(DataSourceConnItem item)
        {
            this.ConnectionItem = item;

            // DatabaseName is used as the file path of the Access database, not as a database name
            // on a server.
            string str = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + item.DatabaseName + "; Persist Security Info=False;";

            // Mono has no OleDb: its constructor throws and the finalizer then ends the process.
            if (Type.GetType("Mono.Runtime") != null)
                return false;
            acccon = new OleDbConnection(str);

            try
            {
                acccon.Open();
            }
            catch (Exception)
            {
                // The open failure is not reported to the user; the caller only sees false, and
                // acccon stays a closed connection.
                return false;
            }

            return true;
        }

        public override bool Connection(string connStr)
        {
            //connStr是GetConnectionStr返回的数据库文件路径
            DataSourceConnItem item = new DataSourceConnItem();
            item.DatabaseName = connStr;
            // The path is wrapped in a fresh item, so the table name, condition and order of the
            // previous ConnectionItem are replaced by the new item's values.
            return Connection(item);
        }
        //获取连接对像字符串
        public override string GetConnectionStr(DataSourceConnItem item)
        {
            // Returns only the file path, which Connection(string) accepts to reconnect.
            return item.DatabaseName;
        }


        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="selstr"></param>
        /// <returns></returns>
        public override DataTable GetData(string selstr)
        {
            DataTable dt = new DataTable();
            // Returns an empty table, not null, when not connected.
            if (!this.IsConnected()) { return dt; }

            OleDbDataAdapter adp = new OleDbDataAdapter(selstr, this.acccon);
            try
            {
                adp.Fill(dt);
            }
            catch (Exception err)
            {
                // A query error is shown in a message box, and the method returns whatever rows
                // were filled.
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
            // The SQL is built before the connection check, so ConnectionItem must be set even
            // when there is no connection.
            string sql = this.GetQuerySql();
            if (!this.IsConnected()) { return dt; }

            OleDbDataAdapter adp = new OleDbDataAdapter(sql, this.acccon);
            // Unlike GetData(string), this swallows failures silently and returns an empty table.
            try
            {
                adp.Fill(dt);
            }
            catch (Exception)
            {
            }
            return dt;
        }
        //用sql查询结果
        public override DataTable GetDataSQL(string sql)
        {
            return GetData(sql);
        }

        /// <summary>
        /// 获取表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetTables()
        {
            // Returns null, not an empty table, when disconnected.
            if (!this.IsConnected()) { return null; }
            // With no restrictions, the OLE DB Tables rowset lists every table type the provider
            // reports, and its third column (index 2) is TABLE_NAME.
            DataTable schemaDataTable = this.acccon.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
            DataTable returnTable = new DataTable();
            returnTable.Columns.Add("ColName", System.Type.GetType("System.String"));

            for (int i = 0; i < schemaDataTable.Rows.Count; i++)
            {
                DataRow row = returnTable.NewRow();
                row[0] = schemaDataTable.Rows[i][2];
                // Only the first row can seed TableName, and only when no table was chosen yet;
                // ConnectionItem.TableName must be non-null at this point.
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
            // Columns come from querying the table itself, so each Type is the .NET type name the
            // adapter mapped, such as System.String or System.Int32.
            if (tablename.Length == 0) { return new List<TableColumn>(); }
            string sql = "select * from " + tablename;
            DataTable dt = this.GetData(sql);
            List<TableColumn> list = new List<TableColumn>();
            foreach (DataColumn col in dt.Columns)
            {
                TableColumn column = new TableColumn();
                column.Name = col.ColumnName;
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
                // Any exception here, such as acccon still being null, counts as not connected.
                if (this.acccon.State == ConnectionState.Open)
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
