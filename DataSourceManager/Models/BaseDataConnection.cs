/*
 * Defines the contract every data source follows: connect from a DataSourceConnItem or from a
 * connection string, then read tables, columns and rows as DataTable objects. ConnectionItem
 * carries the chosen table, condition and ordering, and the query builders here turn it into
 * bracketed SELECT text. Derived classes set ConnectionItem in Connection(item). GetColumns(),
 * GetQuerySql and its variants therefore need that call first, and they need TableName, Condition
 * and OrderBy to be non-null strings.
 */
using System.Data;
using System;
using DataSourceManager.XML;
using System.Collections.Generic;
using System.Text;
namespace DataSourceManager.Models
{
    [Serializable]
    public abstract class BaseDataConnection
    {
        public abstract bool Connection(DataSourceConnItem item);
        public abstract bool Connection(string connStr);

        public abstract DataTable GetData(string strSql);
        public abstract DataTable GetDataSQL(string sql);

        public abstract DataTable GetData();

        public abstract DataTable GetDat(string Sheet);//EXCEL用的

        /// <summary>
        /// Collects the first column of each row as text. A null or empty result from GetDataSQL,
        /// which sources without SQL support return, gives an empty list.
        /// </summary>
        public virtual List<string> GetDataList(string sql)
        {
            List<string> list = new List<string>();
            DataTable dt = this.GetDataSQL(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    list.Add(row[0].ToString());
                }
            }
            return list;
        }


        /// <summary>
        /// 获取数据库
        /// </summary>
        /// <returns></returns>
        public virtual DataTable GetDataBases()
        {
            // Sources without a database list return an empty table; the SQL Server source
            // overrides this.
            return new DataTable();
        }


        /// <summary>
        /// 当前对象的连接信息
        /// </summary>
        public DataSourceConnItem ConnectionItem
        {
            // Set by Connection(item). The GetTables method of several sources also writes the
            // first table name into it when it is empty.
            get;
            set;
        }


        /// <summary>
        /// 获取表
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetTables();

        /// <summary>
        /// 获取列
        /// </summary>
        /// <returns></returns>
        public virtual List<TableColumn> GetColumns()
        {
            // An empty TableName returns an empty list at once; otherwise the derived source's
            // overload does the work.
            if (this.ConnectionItem.TableName.Length == 0) { return new List<TableColumn>(); }
            return this.GetColumns(this.ConnectionItem.TableName);
        }


        /// <summary>
        /// 获取列
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public abstract List<TableColumn> GetColumns(string tablename);

        /// <summary>
        /// 是否已连接
        /// </summary>
        /// <returns></returns>
        public abstract bool IsConnected();

        /// <summary>
        /// 获取查询语句
        /// </summary>
        /// <returns></returns>
        public virtual string GetQuerySql()
        {
            StringBuilder str = new StringBuilder();
            // Worked example: TableName Orders, Condition qty>1 and empty OrderBy give " select *
            // from [Orders]  where qty>1". Condition and OrderBy are appended as raw SQL after
            // their keywords.
            str.Append(" select * from [" + this.ConnectionItem.TableName + "] ");
            if (this.ConnectionItem.Condition.Length > 0)
            {
                str.Append(" where " + this.ConnectionItem.Condition);
            }
            if (this.ConnectionItem.OrderBy.Length > 0)
            {
                str.Append(" order by " + this.ConnectionItem.OrderBy);
            }
            return str.ToString();
        }

        /// <summary>
        /// 获取查询语句
        /// </summary>
        /// <returns></returns>
        public virtual string GetQuerySql(string colname)
        {
            // An empty column name yields an empty string instead of a query.
            if (colname.Length == 0) { return ""; }
            StringBuilder str = new StringBuilder();
            // Only the column name is trimmed; the table name is bracketed exactly as stored.
            str.Append(" select [" + colname.Trim() + "] from [" + this.ConnectionItem.TableName + "] ");
            if (this.ConnectionItem.Condition.Length > 0)
            {
                str.Append(" where " + this.ConnectionItem.Condition);
            }
            if (this.ConnectionItem.OrderBy.Length > 0)
            {
                str.Append(" order by " + this.ConnectionItem.OrderBy);

            }
            return str.ToString();
        }

        /// <summary>
        /// 获取查询语句  Excel传参
        /// </summary>
        /// <returns></returns>
        public virtual string GetQueryParam(string colname)
        {
            // No SQL is built here: the Excel path and the column are joined with a comma, so
            // book.xlsx and Name give book.xlsx,Name.
            return this.ConnectionItem.Excel + "," + colname;
        }

        //获取查询字段语句 Access
        public virtual string GetQueryAcces(string colname)
        {

            // Produces the same text as GetQuerySql(colname) for the same input.
            if (colname.Length == 0) { return ""; }
            StringBuilder str = new StringBuilder();
            str.Append(" select [" + colname.Trim() + "] from [" + this.ConnectionItem.TableName + "] ");
            if (this.ConnectionItem.Condition.Length > 0)
            {
                str.Append(" where " + this.ConnectionItem.Condition);
            }
            if (this.ConnectionItem.OrderBy.Length > 0)
            {
                str.Append(" order by " + this.ConnectionItem.OrderBy);

            }
            return str.ToString();
           
        }

        //获取连接对像字符串
        public virtual string GetConnectionStr(DataSourceConnItem item)
        {
            // Returns an empty string unless a source overrides it; the Access, Excel and SQL
            // Server sources do.
            return "";
        }
    }
}
