/*
 * Connects to SQL Server with either Windows or SQL login and serves rows, databases, tables and
 * columns through SqlDataAdapter. Connection(item) closes any open sqlcon, builds a connection
 * string with a 6-second timeout from the item and opens a new connection. GetConnectionStr builds
 * the same string and also closes the open connection. Reads check IsConnected first, and the
 * catalog queries go through GetDataSQL. GetData() and GetDataSQL catch only
 * InvalidOperationException, so server errors reach the caller, while GetData(colname) swallows
 * every error.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

using DataSourceManager.XML;
using System.Xml.Serialization;

namespace DataSourceManager.Models
{
    /// <summary>
    /// 用于数据源连接
    /// </summary>
    [Serializable]
    public class SqlDataConnection : BaseDataConnection
    {

        /// <summary>
        /// Exposed through Sqlstr; the connect methods use local strings of the same name and do
        /// not set it.
        /// </summary>
        string sqlstr;//连接字符串
        string conn_name;//连接名称
        /// <summary>
        /// Excluded from serialization, so a deserialized instance has a null sqlcon and reports
        /// not connected until a connect method runs.
        /// </summary>
        [NonSerialized]
        SqlConnection sqlcon;
        /// <summary>
        /// 连接字符串
        /// </summary>
        public string Sqlstr
        {
            get { return sqlstr; }
            set { sqlstr = value; }
        }
        /// <summary>
        /// 连接名称
        /// </summary>
        public string Conn_name
        {
            get { return conn_name; }
            set { conn_name = value; }
        }

        /// <summary>
        /// 获取连接对像
        /// </summary>
        /// <param name="server"></param>
        /// <param name="dbs"></param>
        /// <param name="id"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public SqlConnection getcon(string server, string dbs, string id, string pwd)
        {

            // Builds a SQL-login string that uses the provider's default timeout, unlike
            // Connection(item).
            string sqlstr = "Data Source=" + server + ";Database=" + dbs + ";User id =" + id + ";PWD=" + pwd;
            sqlcon = new SqlConnection(sqlstr);
            try
            {
                sqlcon.Open();
            }
            catch (Exception)
            {
            }
            // Open failures are swallowed, so the returned connection may be closed; callers must
            // check its State.
            return sqlcon;
        }

        /// <summary>
        /// windows登录方式
        /// </summary>
        /// <param name="ser"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public SqlConnection wingetcon(string ser, string ds)
        {
            // Trusted_Connection=SSPI logs in with the current Windows account.
            string sqlstr = "server=" + ser + ";database=" + ds + ";Trusted_Connection=SSPI";
            sqlcon = new SqlConnection(sqlstr);
            try
            {
                sqlcon.Open();
            }
            catch (Exception)
            {
            }
            return sqlcon;
        }

        /// <summary>
        /// 连接
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override bool Connection(DataSourceConnItem item)
        {
            this.ConnectionItem = item;
            string str = "";
            // Closing first releases the previous open connection before the field is replaced.
            if (IsConnected())
                sqlcon.Close();
            if (item.IsWinLogin)
            {
                // Connect Timeout = 6 limits each open attempt to 6 seconds.
                str = string.Format("server={0};database={1};Trusted_Connection=SSPI;Connect Timeout = 6", item.Server, item.DatabaseName);
            }
            else
            {
                str = string.Format("Data Source={0};Database={1};User id ={2};PWD={3};Connect Timeout = 6", item.Server, item.DatabaseName, item.UserName, item.Password);
            }

            sqlcon = new SqlConnection(str);
            try
            {
                sqlcon.Open();
            }
            catch (Exception)
            {
                // Login and network failures are dropped and reported only as false.
                return false;
            }

            return true;
        }

        public override bool Connection(string connStr)
        {
            // Unlike Connection(item), this neither sets ConnectionItem nor closes an open sqlcon
            // first.
            sqlcon = new SqlConnection(connStr);
            try
            {
                sqlcon.Open();
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        //获取连接对像字符串
        public override string GetConnectionStr(DataSourceConnItem item)
        {
            string str = "";
            // Side effect: an open sqlcon is closed, so reads fail the IsConnected check until a
            // connect method runs again.
            if (IsConnected())
                sqlcon.Close();
            if (item.IsWinLogin)
            {
                str = string.Format("server={0};database={1};Trusted_Connection=SSPI;Connect Timeout = 6", item.Server, item.DatabaseName);
            }
            else
            {
                str = string.Format("Data Source={0};Database={1};User id ={2};PWD={3};Connect Timeout = 6", item.Server, item.DatabaseName, item.UserName, item.Password);
            }
            return str;
        }
        /// <summary>
        /// 是否已连接
        /// </summary>
        /// <returns></returns>
        public override bool IsConnected()
        {
            try
            {
                // A null sqlcon, as before any connect or after deserialization, throws here and
                // gives false.
                if (this.sqlcon.State == ConnectionState.Open)
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }



        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="colname"></param>
        /// <returns></returns>
        public override DataTable GetData(string colname)
        {
            DataTable dt = new DataTable();
            // By default Condition is appended raw, and OrderBy is always appended raw, so it must
            // carry its own order by keyword. For example, colname Name, TableName T, an empty
            // Condition and OrderBy "order by Name" give select [Name] from [T] order by Name.
            string sql = " select [" + colname + "] from [" + this.ConnectionItem.TableName + "] " + this.ConnectionItem.Condition + " " + this.ConnectionItem.OrderBy;//最后会出来一个空格
            // A Condition longer than two characters gets a where keyword, so id=5 gives ... from
            // [T] where id=5. A one- or two-character condition is still appended without it.
            if (this.ConnectionItem.Condition.Length > 2)
            {
                sql = " select [" + colname + "] from [" + this.ConnectionItem.TableName + "] where " + this.ConnectionItem.Condition + " " + this.ConnectionItem.OrderBy;
            }
            // The SQL is built before this check, so ConnectionItem and its Condition must be set
            // even when disconnected.
            if (!this.IsConnected()) { return dt; }
            SqlDataAdapter adp = new SqlDataAdapter(sql, this.sqlcon);
            // Every error is swallowed here and an empty table is returned.
            try
            {
                adp.Fill(dt);
            }
            catch
            {
            }
            return dt;
        }

        /// <summary>
        /// 获取数据   SQL里声明的条件
        /// </summary>
        /// <returns></returns>
        public override DataTable GetData()
        {
            DataTable dt = new DataTable();
            // Uses GetQuerySql, which adds the where and order by keywords itself, unlike
            // GetData(colname).
            string sql = this.GetQuerySql();
            if (!this.IsConnected()) { return dt; }
            SqlDataAdapter adp = new SqlDataAdapter(sql, this.sqlcon);
            // Only InvalidOperationException is caught; server errors such as invalid SQL reach
            // the caller.
            try
            {
                adp.Fill(dt);
            }
            catch (System.InvalidOperationException)
            {
            }
            return dt;
        }
        //用SQL查询
        public override DataTable GetDataSQL(string sql)
        {
            DataTable dt = new DataTable();
            // Returns an empty table when disconnected.
            if (!this.IsConnected()) { return dt; }
            SqlDataAdapter adp = new SqlDataAdapter(sql, this.sqlcon);
            try
            {
                adp.Fill(dt);
            }
            catch (System.InvalidOperationException)
            {
            }
            return dt;
        }
        /// <summary>
        /// 获取数据库
        /// </summary>
        /// <returns></returns>
        public override DataTable GetDataBases()
        {
            // Queries master directly, whatever database the connection opened.
            string sql = "select [name] from master.dbo.sysdatabases where DBId>4 Order By [Name]";
            return this.GetDataSQL(sql);
        }

        /// <summary>
        /// 获取表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetTables()
        {
            // sys.tables covers the current database only, and names come without their schema.
            string sql = "select [name] from sys.tables";
            DataTable dt = this.GetDataSQL(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                // The first table seeds TableName only when none is set.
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
            if (tablename.Length == 0) { return new List<TableColumn>(); }
            // Joins syscolumns to systypes on xusertype to get each column's type name, and
            // object_id resolves tablename in the current database. Quotes are doubled so the name
            // stays one literal, so a'b becomes a''b.
            string sql = "SELECT syscolumns.name colname,systypes.name coltype,syscolumns.isnullable,syscolumns.length "
                       + " from syscolumns, systypes "
                       + " WHERE syscolumns.xusertype = systypes.xusertype "
                       + " AND syscolumns.id = object_id('" + tablename.Replace("'", "''") + "')";
            DataTable dt = this.GetDataSQL(sql);
            List<TableColumn> list = new List<TableColumn>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                TableColumn column = new TableColumn();
                column.Name = row["colname"].ToString();
                // Type holds SQL Server type names such as int or nvarchar; nullability and length
                // are read but not kept.
                column.Type = row["coltype"].ToString();
                list.Add(column);
            }

            return list;
        }
        //EXCEL
        public override DataTable GetDat(string sheet)
        {
            // Sheet lookup applies to Excel; this source returns null.
            return null;
        }
    }
}
